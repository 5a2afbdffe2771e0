/*
 * Tests GameSave against PlayerPrefs, building new GameSave objects to see what a fresh start
 * reads back, and checks GameTools scene changes by the scenes entered over three frames. Fresh
 * clears the prefs first so that no earlier test's saves leak in.
 */
using System.Linq;
using GameSwitch;
using UnityEngine;
using Xunit;

public class SaveTests
{
    private static GameSave Fresh()
    {
        PlayerPrefs.DeleteAll();
        return new GameSave();
    }

    [Fact]
    public void EmptyPrefsGiveSoundHighQualityFirstGameAndOnlyLevel0Open()
    {
        GameSave save = Fresh();
        Assert.True(save.sound);
        Assert.Equal(GameSave.Quality.High, save.quality);
        Assert.True(save.firstGame);
        Assert.Equal(GameSave.LevelState.UnLock, save.getLevelState(0));
        Assert.Equal(0u, save.getStarNum(0));
        Assert.Equal(GameSave.LevelState.Lock, save.getLevelState(1));
    }

    [Fact]
    public void PassingALevelKeepsItsStarsAndUnlocksTheNextOnce()
    {
        GameSave save = Fresh();
        save.setLevelPass(3, 2);
        // The same checks run on the live object and on a new one, which shows that the pass was
        // saved and not only held in memory.
        foreach (GameSave start in new[] { save, new GameSave() })
        {
            Assert.Equal(GameSave.LevelState.Pass, start.getLevelState(3));
            Assert.Equal(2u, start.getStarNum(3));
            Assert.Equal(GameSave.LevelState.UnLock, start.getLevelState(4));
        }

        save.setLevelPass(4, 1);
        // Passing level 3 again with 3 stars keeps the 2 it had.
        save.setLevelPass(3, 3);
        Assert.Equal(GameSave.LevelState.Pass, save.getLevelState(4));
        Assert.Equal(2u, save.getStarNum(3));

        // Level 11 passes and is saved, while SetUnlock(12) below leaves every state unchanged.
        save.setLevelPass(11, 1);
        Assert.Equal(GameSave.LevelState.Pass, new GameSave().getLevelState(11));
    }

    [Fact]
    public void SettingsHoldAcrossStartsAndOutOfRangeUnlockChangesNothing()
    {
        GameSave save = Fresh();
        GameSave.LevelState[] before = save.m_gameData.nLevelState.ToArray();
        save.SetUnlock(12);
        Assert.Equal(before, save.m_gameData.nLevelState);

        // Quality.NUM reads back as Low on the next start.
        save.quality = GameSave.Quality.NUM;
        save.sound = false;
        save.firstGame = false;
        GameSave next = new GameSave();
        Assert.Equal(GameSave.Quality.Low, next.quality);
        Assert.False(next.sound);
        Assert.False(next.firstGame);
    }

    [Fact]
    public void LoadLevelPlaysMenuMusicOnlyForMainSceneAndGoesThroughLoadingScene()
    {
        GameSave.instance.sound = true;
        MusicControl.instance.StopMusic();
        AudioSource music = MusicControl.instance.GetComponent<AudioSource>();
        GameTools.LoadLevel("MainScene");
        Assert.True(music.isPlaying);
        // Three frames are enough: one loads LoadingScene, whose Start asks for the target, and a
        // later one loads the target.
        Assert.Equal(new[] { "LoadingScene", "MainScene" }, Play.Frames(3));

        // LoadLevel resets a timeScale of 0 to 1 and stops the music for any scene but MainScene.
        Time.timeScale = 0;
        GameTools.LoadLevel("Level3");
        Assert.False(music.isPlaying);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { "LoadingScene", "Level3" }, Play.Frames(3));
    }

    [Fact]
    public void ReLoadLevelLoadsTheSceneOfTheGameMode()
    {
        GameConfig.nTeachIndex = 2;
        GameConfig.nLevel = 5;
        // The Demo and PlayInDemo names take nTeachIndex 2 and Play takes nLevel 5, giving Demo2,
        // DemoTest2 and Level5.
        foreach ((GameMode mode, string scene) in new[] { (GameMode.Demo, SceneName.DemoName(2)), (GameMode.PlayInDemo, SceneName.DemoTestName(2)), (GameMode.Play, SceneName.LevelName(5)) })
        {
            GameConfig.nGameMode = mode;
            GameTools.ReLoadLevel();
            Assert.Equal(new[] { "LoadingScene", scene }, Play.Frames(3));
        }
    }
}
