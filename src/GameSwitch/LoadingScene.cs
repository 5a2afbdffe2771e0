using UnityEngine;
using UnityEngine.SceneManagement;

namespace GameSwitch
{
    /// <summary>
    /// The loading scene hands on to the scene that was asked for.
    /// </summary>
    public class LoadingScene : MonoBehaviour
    {
        public static string curScene;

        void Start()
        {
            SceneManager.LoadScene(curScene);
        }
    }
}
