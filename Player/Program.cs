// Does the engine's part: loads the scene named by the first argument (GameInitScene by default)
// and runs frames of 1/60 s, printing each scene it enters. The user clicks the GUI button whose
// label is the second argument, if any, in the first frame. After two seconds of splash, it prints
// how the splash stands and clicks Enter. After the vector cube's first frame, it prints the line
// set up on the cube. It stops at a scene that has no entry in the scene table, or after 1200
// frames.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vectrosity;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Fill();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "GameInitScene");
        Engine.click = args.Length > 1 ? args[1] : null;
        string scene = null;
        int sceneFrames = 0;
        for (int frame = 0; frame < 1200; frame++)
        {
            Engine.Frame();
            if (Engine.scene != scene)
            {
                scene = Engine.scene;
                sceneFrames = 0;
                System.Console.WriteLine("Scene: " + scene + ", language " + Localization.language);
                if (!Engine.scenes.ContainsKey(scene))
                {
                    return;
                }
            }
            if (scene == "SplashScene" && ++sceneFrames == 120)
            {
                Splash();
            }
            if (scene == "VectorCubeDemo" && frame == 0)
            {
                var setup = VectorManager.setups.Last();
                System.Console.WriteLine("Line on " + setup.obj.name + ": " + setup.line.name + ", " + setup.line.points.Count + " points, width " + setup.line.width + ", " + setup.visibility);
            }
        }
    }

    private static void Splash()
    {
        UISplashLayer layer = GameObject.Find("UISplashLayer").GetComponent<UISplashLayer>();
        AudioSource music = GameObject.Find("MusicControl").GetComponent<AudioSource>();
        System.Console.WriteLine("Splash: head " + layer.m_ImageHead.transform.localRotation.eulerAngles.z
            + ", wheel " + layer.m_TransWheelF.localRotation.eulerAngles.z
            + ", buildings x " + string.Join(" ", layer.CityBuilding.Select(b => b.transform.localPosition.x))
            + ", music " + music.clip.name + (music.isPlaying ? " playing" : " stopped"));
        layer.m_ButtonEnter.onClick.Invoke();
    }
}
