/*
 * Static helpers that send scene changes through LoadingScene after setting menu music and time
 * scale. They also rebuild the current level's scene name from the game mode so the level can be
 * reloaded.
 */
using GameSwitch;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameTools : MonoBehaviour
{
    public static void LoadLevel(string name, MainUIManager.UIState uistate = MainUIManager.UIState.Cover)
    {
        if (name.Equals("MainScene"))
        {
            MusicControl.instance.PlayMusic(MusicEnum.Menu);
        }
        else
        {
            MusicControl.instance.StopMusic();
        }

        // Resets the time scale to 1 so the next scene does not inherit a paused or slowed clock.
        Time.timeScale = 1.0f;
        LoadingScene.curScene = name;
        SceneManager.LoadScene("LoadingScene");
    }

    public static void ReLoadLevel()
    {
        string nScenename = null;
        switch (GameConfig.nGameMode)
        {
            case GameMode.Demo:
                nScenename = SceneName.DemoName((uint)GameConfig.nTeachIndex);
                break;
            case GameMode.PlayInDemo:
                nScenename = SceneName.DemoTestName((uint)GameConfig.nTeachIndex);
                break;
            case GameMode.Play:
                nScenename = SceneName.LevelName(GameConfig.nLevel);
                break;
        }

        // Modes other than Demo, PlayInDemo and Play leave the name null, so nothing reloads.
        if (nScenename == null)
        {
            return;
        }

        LoadLevel(nScenename, MainUIManager.UIState.Cover);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


}
