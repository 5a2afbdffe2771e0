/*
 * Runs GameInitScene from the Player's scene table and checks which language it picks and which
 * scene follows it.
 */
using UnityEngine;
using XQPlugins;
using Xunit;

public class BootTests
{
    [Fact]
    public void BootsInTheSavedLanguageElseChineseThenSplashElseMainScene()
    {
        // Clearing the prefs and setting English everywhere shows that the Chinese seen after boot
        // was chosen by the scene and not left over.
        PlayerPrefs.DeleteAll();
        GameSave.instance.firstGame = true;
        Localization.language = null;
        GameConfig.nLanguage = Language.English;
        XQPluginsConfig.nLanguage = XQPluginsConfig.ConfigLanguage.EN;

        // After 84 frames the run is still in GameInitScene; 12 more reach the splash on a first
        // game.
        Play.Scene("GameInitScene", 84);
        Assert.Equal("GameInitScene", Engine.scene);
        Assert.Equal(Language.Chinese, GameConfig.nLanguage);
        Assert.Equal("CN", Localization.language);
        Assert.Equal(XQPluginsConfig.ConfigLanguage.CN, XQPluginsConfig.nLanguage);
        Play.Frames(12);
        Assert.Equal("SplashScene", Engine.scene);

        GameSave.instance.firstGame = false;
        Assert.Equal(new[] { "GameInitScene", "MainScene" }, Play.Scene("GameInitScene", 120));

        PlayerPrefs.SetString("Language", "KR");
        // One frame is enough for the saved language code to take effect.
        Play.Scene("GameInitScene", 1);
        PlayerPrefs.DeleteAll();
        Assert.Equal(Language.Korean, GameConfig.nLanguage);
    }

    [Fact]
    public void JapaneseClickedInTheFirstFrameSetsTheLanguageAndTheRunGoesOn()
    {
        Engine.click = "JAPANESE";
        Play.Scene("GameInitScene", 1);
        Assert.Equal(Language.Japanese, GameConfig.nLanguage);
        Assert.Equal("JP", Localization.language);
        Assert.Equal(XQPluginsConfig.ConfigLanguage.EN, XQPluginsConfig.nLanguage);
        // No LanguageSetting object exists until the instance property is read, and reading it
        // creates one.
        Assert.Null(GameObject.Find("LanguageSetting"));
        Assert.True(LanguageSetting.instance);
        Assert.NotNull(GameObject.Find("LanguageSetting"));

        Assert.NotEmpty(Play.Frames(96));
    }
}
