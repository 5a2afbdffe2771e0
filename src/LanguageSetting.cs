/*
 * Picks the game language from the saved Language preference and applies it to GameConfig,
 * Localization and the plugin config. It then notifies a caller through SendMessage and destroys
 * itself. getLanguage must run first, because it stores the callback object and method name that
 * setLanguage invokes. Saved values other than EN, CN, JP or KR fall back to getAppLanguage, which
 * returns CN.
 */
using UnityEngine;
using XQPlugins;

public class LanguageSetting : MonoBehaviour
{

    private static LanguageSetting _instance = null;
    private GameObject delegateObj;
    private string delegateFun;
    private bool guiTest = true;
    /// <summary>
    /// Creates a new GameObject with this component on demand. After the self-destroy in
    /// setLanguage, Unity's null comparison makes the next access create a fresh one.
    /// </summary>
    public static LanguageSetting instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("LanguageSetting").AddComponent<LanguageSetting>();
            }
            return _instance;
        }
    }
    private string getAppLanguage()
    {
        return "CN";
    }
    //初始化语言
    public void getLanguage(GameObject obj, string fun)
    {
        delegateFun = fun;
        delegateObj = obj;
        string nKeyLanguage = PlayerPrefs.GetString("Language", "UnKnown");
        Debug.LogError("language = " + nKeyLanguage);
        switch (nKeyLanguage)
        {
            case "EN":
                setLanguage("EN");
                break;
            case "CN":
                setLanguage("CN");
                break;
            case "JP":
                setLanguage("JP");
                break;
            case "KR":
                setLanguage("KR");
                break;
            default:
                setLanguage(getAppLanguage());
                break;
        }

    }
    //设置语言
    private void setLanguage(string languageStr)
    {
        switch (languageStr)
        {
            // The plugin config gets CN only for Chinese; Japanese, Korean and English all set it
            // to EN.
            case "CN":
                GameConfig.nLanguage = Language.Chinese;
                Localization.language = "CN";
                XQPluginsConfig.nLanguage = XQPluginsConfig.ConfigLanguage.CN;
                break;
            case "JP":
                GameConfig.nLanguage = Language.Japanese;
                Localization.language = "JP";
                XQPluginsConfig.nLanguage = XQPluginsConfig.ConfigLanguage.EN;
                break;
            case "KR":
                GameConfig.nLanguage = Language.Korean;
                Localization.language = "KR";
                XQPluginsConfig.nLanguage = XQPluginsConfig.ConfigLanguage.EN;
                break;
            default:
                GameConfig.nLanguage = Language.English;
                Localization.language = "EN";
                XQPluginsConfig.nLanguage = XQPluginsConfig.ConfigLanguage.EN;
                break;
        }

        // The plugin singletons are fetched only after the plugin language is set.
        XQUmengStatistics nStatistics = XQUmengStatistics.instance;
        XQSystem mSystem = XQSystem.instance;
        // Calls the method named in getLanguage on the stored object, such as showLayer on the
        // init scene's object.
        delegateObj.SendMessage(delegateFun);
        DestroyObject(gameObject);

    }

    void OnGUI()
    {
        // guiTest is never cleared in this class, so the four buttons stay on screen until the
        // object is destroyed.
        if (guiTest)
        {
            // The buttons stack 40 percent across the screen, each 20 percent wide and 15 percent
            // tall, starting at 10, 25, 40 and 55 percent down.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.height * 0.15f), "ENGLISH"))
            {
                setLanguage("EN");
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.15f), "CHINESE"))
            {
                setLanguage("CN");
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.15f), "JAPANESE"))
            {
                setLanguage("JP");
            }
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.15f), "KOREAN"))
            {
                setLanguage("KR");
            }
        }

    }
}
