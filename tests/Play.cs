using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// The code keeps singletons, and PlayerPrefs and the engine are shared.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs scenes as the Player makes them.
/// </summary>
static class Play
{
    static Play() => Scenes.Fill();

    /// <summary>
    /// Loads the scene and runs frames; returns the scenes entered.
    /// </summary>
    public static List<string> Scene(string name, int frames)
    {
        SceneManager.LoadScene(name);
        return Frames(frames);
    }

    public static List<string> Frames(int frames)
    {
        List<string> entered = new List<string>();
        for (int i = 0; i < frames; i++)
        {
            string before = Engine.scene;
            Engine.Frame();
            if (Engine.scene != before)
            {
                entered.Add(Engine.scene);
            }
        }
        return entered;
    }
}
