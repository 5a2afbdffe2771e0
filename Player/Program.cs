// Does the engine's part: loads the scene named by the first argument (GameInitScene by default)
// and runs frames of 1/60 s, printing each scene it enters. The user clicks the GUI button whose
// label is the second argument, if any, in the first frame. It stops at a scene that has no entry
// in the scene table, or after 1200 frames.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Fill();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "GameInitScene");
        Engine.click = args.Length > 1 ? args[1] : null;
        string scene = null;
        for (int frame = 0; frame < 1200; frame++)
        {
            Engine.Frame();
            if (Engine.scene != scene)
            {
                scene = Engine.scene;
                System.Console.WriteLine("Scene: " + scene + ", language " + Localization.language);
                if (!Engine.scenes.ContainsKey(scene))
                {
                    return;
                }
            }
        }
    }
}
