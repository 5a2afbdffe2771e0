/*
 * Tests for the splash scene. Each test loads it through Splash() and the Play helpers, then
 * checks how UISplashLayer lays out and scrolls its row of buildings, swings the head, turns the
 * wheels, shows or hides the title by screen shape and moves on from the Enter button. They also
 * check how UISplashClouds moves and wraps its clouds. Splash() turns sound on and stops the music
 * before loading, so the music Awake starts can be seen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SplashTests
{
    private static UISplashLayer Splash()
    {
        GameSave.instance.sound = true;
        MusicControl.instance.StopMusic();
        Play.Scene("SplashScene", 1);
        return GameObject.Find("UISplashLayer").GetComponent<UISplashLayer>();
    }

    private static float X(Image image) => image.rectTransform.localPosition.x;

    [Fact]
    public void AwakeLaysTheShuffledBuildingsRightToLeftAndPlaysMenuMusic()
    {
        UISplashLayer layer = Splash();
        // Sorting by x from right to left gives the laid-out order, whatever order the shuffle
        // left in the array.
        Image[] row = layer.CityBuilding.OrderByDescending(X).ToArray();
        Assert.Equal(1920, X(row[0]));
        for (int i = 1; i < row.Length; i++)
        {
            // Each building sits left of the one before it by that building's width plus the
            // interval; for example, 1920, a width of 300 and an interval of 50 give 1570.
            Assert.Equal(X(row[i - 1]) - layer.CityBuildingIntervals - row[i - 1].rectTransform.sizeDelta.x, X(row[i]));
        }
        AudioSource music = MusicControl.instance.GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal("Music", music.clip.name);
    }

    [Fact]
    public void HeadSwingsWheelsTurnAndThePassedBuildingMovesToTheEnd()
    {
        UISplashLayer layer = Splash();
        Image[] row = layer.CityBuilding.OrderByDescending(X).ToArray();
        Image first = row[0], last = row[row.Length - 1];
        float angle = 0, max = 0, min = 0;
        // Starts at 1 to count the frame that Play.Scene already ran.
        int frames = 1;
        // Waits until the rightmost building is moved to the end, capped at 600 frames.
        while (X(first) == 1920 && frames < 600)
        {
            Play.Frames(1);
            frames++;
            angle = layer.m_ImageHead.transform.localRotation.eulerAngles.z;
            max = System.Math.Max(max, angle);
            min = System.Math.Min(min, angle);
        }
        Assert.Equal(layer.HeadTurnMax, max);
        Assert.Equal(-layer.HeadTurnMax, min);
        // The wheel turns WheelSpeed per frame, so its angle is that speed times the frames run.
        Assert.Equal(layer.WheelSpeed * frames, layer.m_TransWheelB.localRotation.eulerAngles.z);

        // How far the node has scrolled past the point where the first building is moved on; it
        // was moved in the last frame, so this is above 0 and at most one frame's step.
        float past = 1920 + layer.CityBuildingNode.transform.localPosition.x - (960 + first.rectTransform.sizeDelta.x + layer.CityBuildingIntervals);
        Assert.True(past > 0 && past <= layer.CityBuildingSpeed);
        Assert.Equal(X(last) - layer.CityBuildingIntervals - last.rectTransform.sizeDelta.x, X(first));
    }

    [Fact]
    public void TitleIsHiddenOnA4By3ScreenOnly()
    {
        // 1024 by 768 is a 4:3 screen.
        Screen.width = 1024;
        Screen.height = 768;
        Assert.False(Splash().m_Title.activeSelf);
        Screen.width = 1920;
        Screen.height = 1080;
        Assert.True(Splash().m_Title.activeSelf);
    }

    [Fact]
    public void EnterLeadsThroughLoadingSceneToMainScene()
    {
        Splash().m_ButtonEnter.onClick.Invoke();
        // Play.Frames returns the scenes loaded over those frames, in order.
        Assert.Equal(new[] { "LoadingScene", "MainScene" }, Play.Frames(3));
    }

    [Fact]
    public void CloudsDriftRightByTheirSpeedAndWrapLeftByTheirScaledWidth()
    {
        Splash();
        UISplashClouds clouds = GameObject.Find("UISplashClouds").GetComponent<UISplashClouds>();
        foreach (Image cloud in clouds.m_ImageClouds)
        {
            // With every cloud at x 0, one frame's drift equals its speed.
            cloud.rectTransform.localPosition = new Vector3(0, 100, 0);
        }
        Play.Frames(1);
        for (int i = 0; i < clouds.m_ImageClouds.Length; i++)
        {
            RectTransform cloud = clouds.m_ImageClouds[i].rectTransform;
            Assert.Equal(clouds.m_Speeds[i], cloud.localPosition.x);
            // Scale is speed divided by 3, compared to 5 decimal places.
            Assert.Equal(clouds.m_Speeds[i] / 3, cloud.localScale.x, 5);
        }

        RectTransform wrapped = clouds.m_ImageClouds[0].rectTransform;
        // Puts the cloud one unit short of the right edge at 960 plus half its width, so one frame
        // of drift carries it past.
        wrapped.localPosition = new Vector3(960 + wrapped.sizeDelta.x / 2 - 1, 100, 0);
        Play.Frames(1);
        Assert.Equal(-960 - wrapped.sizeDelta.x * wrapped.localScale.x, wrapped.localPosition.x);
    }
}
