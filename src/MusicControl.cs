/*
 * Persistent singleton that plays looping background music from a clip table indexed by MusicEnum
 * and honours the sound setting in GameSave. _AudioEnum records the current track, and
 * MusicEnum.Length means no track. This lets repeated PlayMusic calls for the same track skip
 * restarting it, and lets ResumeMusic know what to replay. Its own AudioListener starts disabled;
 * PlayMusic enables it and StopListener disables it.
 */
using UnityEngine;
using UnityEngine.Audio;



public class MusicControl : MonoBehaviour
{
    public static MusicControl m_instance = null;
    private AudioSource _MusicSource;
    private AudioListener m_AudioListener;
    private AudioClip[] _AudioClip = new AudioClip[(int)MusicEnum.Length];
    private MusicEnum _AudioEnum = MusicEnum.Length;
    public static MusicControl instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("MusicControl").AddComponent<MusicControl>();
                DontDestroyOnLoad(m_instance.gameObject);
            }
            return m_instance;
        }
    }
    void Awake()
    {
        if (m_AudioListener == null)
        {
            m_AudioListener = gameObject.AddComponent<AudioListener>();
        }
        m_AudioListener.enabled = false;
        DontDestroyOnLoad(this.gameObject);

        if (_MusicSource == null)
        {
            _MusicSource = gameObject.AddComponent<AudioSource>();
        }
        _MusicSource.playOnAwake = false;
        _MusicSource.loop = true;
        // Only Menu has a clip.
        _AudioClip[(int)MusicEnum.Menu] = getAudioClip("Audio/Music/Music");

    }

    /// <summary>
    /// Plays or stops music according to the current sound setting.
    /// </summary>
    public void updateMusic(MusicEnum audioEnum)
    {
        if (GameSave.instance.sound)
        {
            PlayMusic(audioEnum);
        }
        else
        {
            StopMusic();
        }
    }
    public void PlayMusic(MusicEnum audioenum)
    {
        // With sound off, the track is forgotten, so a later PlayMusic call starts it anew.
        if (!GameSave.instance.sound)
        {
            _AudioEnum = MusicEnum.Length;
            return;
        }
        m_AudioListener.enabled = true;
        if (audioenum == _AudioEnum)
        {
            return;
        }
        // Length is the no-track marker and has no clip slot.
        if (audioenum == MusicEnum.Length)
        {
            return;
        }
        _AudioEnum = audioenum;
        _MusicSource.Stop();
        _MusicSource.clip = _AudioClip[(int)audioenum];
        _MusicSource.volume = 0.3f;
        _MusicSource.Play();
    }

    public void PauseMusic()
    {
        if (_MusicSource.isPlaying)
        {
            _MusicSource.Pause();
        }
    }
    public void ResumeMusic()
    {
        if (!GameSave.instance.sound || _AudioEnum == MusicEnum.Length)
        {
            _AudioEnum = MusicEnum.Length;
            return;
        }
        // Sets the remembered track's clip and plays it at volume 0.5, while PlayMusic uses 0.3.
        _MusicSource.clip = _AudioClip[(int)_AudioEnum];
        _MusicSource.volume = 0.5f;
        _MusicSource.Play();
    }
    public void StopMusic()
    {
        Debug.Log("StopMusic");
        if (_MusicSource.isPlaying)
        {
            _MusicSource.Stop();
        }
        // Clears the track marker even when nothing was playing, so the next PlayMusic call starts
        // any track.
        _AudioEnum = MusicEnum.Length;
    }
    public void StopListener()
    {
        m_AudioListener.enabled = false;
    }
    AudioClip getAudioClip(string path)
    {
        AudioClip clip = Resources.Load(path) as AudioClip;
        if (clip == null)
        {
            Debug.LogError("！！！！！！！！！！！！！！音效位置：" + path + "错误");
        }
        return clip;
    }
}
