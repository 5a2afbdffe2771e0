using UnityEngine;

public class uGUITools
{
    private static AudioSource m_SoundSource;

    /// <summary>
    /// Plays the clip once at that volume, through one AudioSource that is kept across scenes.
    /// </summary>
    public static void PlaySound(AudioClip clip, float volume)
    {
        if (m_SoundSource == null)
        {
            GameObject obj = new GameObject("uGUITools");
            Object.DontDestroyOnLoad(obj);
            m_SoundSource = obj.AddComponent<AudioSource>();
        }
        m_SoundSource.clip = clip;
        m_SoundSource.volume = volume;
        m_SoundSource.Play();
    }
}
