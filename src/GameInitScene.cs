/*
 * On start, resolves the game language with showLayer as callback, then after 1.5 seconds loads
 * SplashScene on a first game or MainScene otherwise.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class GameInitScene : MonoBehaviour
{

    void Start()
    {
        LanguageSetting.instance.getLanguage(gameObject, "showLayer");

    }

    public void showLayer()
    {

        this.Invoke("LoadScene", 1.5f);
    }

    private void LoadScene()
    {
        if (GameSave.instance.firstGame)
        {
            SceneManager.LoadScene("SplashScene");
        }
        else
        {
            SceneManager.LoadScene("MainScene");
        }

    }

}
