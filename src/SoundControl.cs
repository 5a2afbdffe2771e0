/*
 * Plays one-shot sound effects through uGUITools when sound is enabled. Each clip is loaded from
 * Resources at Audio/Sound/ plus the SoundEnum name and cached in a static array of nine slots
 * indexed by the enum value.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour
{
    private static AudioClip[] _AudioClips = new AudioClip[9];
    public static SoundControl _instance;
    public static SoundControl instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("SoundControl").AddComponent<SoundControl>();
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }

    void Awake()
    {

    }
    public void PlaySound(SoundEnum _audio)
    {
        if (!GameSave.instance.sound) { return; }
        Debug.Log("PlayerSound:" + _audio);
        AudioClip clip = UpdateAudioClip(_audio);
        if (clip)
        {
            uGUITools.PlaySound(clip, 1f);
        }
        else
        {
            Debug.LogError("audio = null" + _audio);
        }

    }

    private AudioClip UpdateAudioClip(SoundEnum _audio)
    {
        // Length is the no-sound marker and maps to no clip.
        if (_audio == SoundEnum.Length)
        {
            return null;
        }
        // A failed load stores null, so the load is tried again on each later request for that
        // sound.
        if (_AudioClips[(int)_audio] == null)
        {
            AudioClip downloadAudio = getAudioClip("Audio/Sound/" + _audio.ToString());
            if (downloadAudio == null)
            {
                Debug.Log("！！！！！！！！！！！！！！没有枚举" + _audio + "的音效");
            }
            _AudioClips[(int)_audio] = downloadAudio;
        }

        return _AudioClips[(int)_audio];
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
