/*
 * Checks the music and click-sound players, reading the AudioSource's isPlaying, which only
 * follows Play, Pause and Stop. MusicControl and GameSave are singletons shared by the tests, so
 * the music tests first turn sound on and stop the music through Music.
 */
using UnityEngine;
using Xunit;

public class AudioTests
{
    private static AudioSource Music()
    {
        // StopMusic clears the remembered track, so the first PlayMusic in a test starts from
        // nothing.
        GameSave.instance.sound = true;
        MusicControl.instance.StopMusic();
        return MusicControl.instance.GetComponent<AudioSource>();
    }

    [Fact]
    public void MenuMusicPlaysTheMusicClipAndTheSameTrackDoesNotRestart()
    {
        AudioSource source = Music();
        MusicControl.instance.StopListener();
        MusicControl.instance.PlayMusic(MusicEnum.Menu);
        Assert.True(MusicControl.instance.GetComponent<AudioListener>().enabled);
        Assert.True(source.isPlaying);
        Assert.Equal("Music", source.clip.name);
        Assert.Equal(0.3f, source.volume);

        MusicControl.instance.PauseMusic();
        // After a pause, asking for the same track again leaves it paused rather than restarting
        // it.
        MusicControl.instance.PlayMusic(MusicEnum.Menu);
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void ResumePlaysAtHalfVolumeUntilStopClearsTheTrack()
    {
        AudioSource source = Music();
        MusicControl.instance.PlayMusic(MusicEnum.Menu);
        MusicControl.instance.PauseMusic();
        MusicControl.instance.ResumeMusic();
        Assert.True(source.isPlaying);
        Assert.Equal(0.5f, source.volume);

        MusicControl.instance.StopMusic();
        Assert.False(source.isPlaying);
        // With the track cleared by StopMusic, Resume has nothing to play.
        MusicControl.instance.ResumeMusic();
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void SoundOffPlaysNoMusicAndClearsTheTrack()
    {
        AudioSource source = Music();
        MusicControl.instance.PlayMusic(MusicEnum.Menu);
        MusicControl.instance.PauseMusic();
        GameSave.instance.sound = false;
        // With sound off the request plays nothing and forgets the paused track, which is why the
        // same PlayMusic with sound on starts it again, unlike the paused case in the first test.
        MusicControl.instance.PlayMusic(MusicEnum.Menu);
        Assert.False(source.isPlaying);
        GameSave.instance.sound = true;
        MusicControl.instance.PlayMusic(MusicEnum.Menu);
        Assert.True(source.isPlaying);

        GameSave.instance.sound = false;
        MusicControl.instance.updateMusic(MusicEnum.Menu);
        Assert.False(source.isPlaying);
        GameSave.instance.sound = true;
        MusicControl.instance.updateMusic(MusicEnum.Menu);
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void ClickPlaysOnceAtFullVolumeOnlyWithSoundOn()
    {
        GameSave.instance.sound = true;
        SoundControl.instance.PlaySound(SoundEnum.Click);
        // PlaySound goes through the shared AudioSource that uGUITools keeps, found here by its
        // object's name.
        AudioSource source = GameObject.Find("uGUITools").GetComponent<AudioSource>();
        Assert.True(source.isPlaying);
        Assert.False(source.loop);
        Assert.Equal("Click", source.clip.name);
        Assert.Equal(1f, source.volume);

        // Stopping first means the assertion below shows that the sound-off call played nothing.
        source.Stop();
        GameSave.instance.sound = false;
        SoundControl.instance.PlaySound(SoundEnum.Click);
        Assert.False(source.isPlaying);
        // Sound is turned back on for the tests that follow.
        GameSave.instance.sound = true;
    }
}
