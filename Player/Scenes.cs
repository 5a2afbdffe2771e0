// Does the engine's part for the scenes: what each scene would hold in Unity, its objects and
// their inspector values.
using System.Linq;
using GameSwitch;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Fill()
    {
        // Each entry runs inside Engine.Load while a scene is being made, so the components added
        // here wait for Awake until every value below is set.
        Engine.scenes["GameInitScene"] = () => new GameObject("GameInitScene").AddComponent<GameInitScene>();
        Engine.scenes["LoadingScene"] = () => new GameObject("LoadingScene").AddComponent<LoadingScene>();
        Engine.scenes["SplashScene"] = Splash;
        // The TextAsset is assigned before VectorCubeDemo's Awake runs; Resources.Load gives null
        // when no VectorCube file exists, and the cast gives null for a .wav file.
        Engine.scenes["VectorCubeDemo"] = () => new GameObject("VectorCube").AddComponent<VectorCubeDemo>().vectorCube = Resources.Load("VectorCube") as TextAsset;
    }

    private static void Splash()
    {
        GameObject canvas = new GameObject("Canvas - UI");
        canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(1920, 1080);
        canvas.AddComponent<Canvas>();
        canvas.AddComponent<CanvasScaler>().referenceResolution = new Vector2(1920, 1080);

        UISplashLayer layer = Node("UISplashLayer", canvas).AddComponent<UISplashLayer>();
        layer.m_ImageHead = UI("Head", layer.gameObject, 240);
        layer.m_TransWheelF = UI("WheelF", layer.gameObject, 120).transform;
        layer.m_TransWheelB = UI("WheelB", layer.gameObject, 120).transform;
        // The row starts at the screen's right edge.
        layer.CityBuildingNode = Node("CityBuilding", layer.gameObject);
        layer.CityBuildingNode.transform.localPosition = new Vector3(-960, -200, 0);
        // Makes four buildings, one for each width and in this order; UI makes each one half as
        // tall as it is wide, so 560 gives 560 by 280.
        layer.CityBuilding = new[] { 400, 560, 720, 480 }.Select(width => UI("Building", layer.CityBuildingNode, width)).ToArray();
        layer.m_ButtonEnter = UI("Enter", layer.gameObject, 320).gameObject.AddComponent<Button>();
        layer.m_Title = UI("Title", layer.gameObject, 1200).gameObject;
        layer.HeadTurnMax = 15;
        layer.HeadTurnSpeed = 0.5f;
        layer.WheelSpeed = -6;

        GameObject clouds = Node("UISplashClouds", canvas);
        clouds.AddComponent<UISplashClouds>();
        foreach (int width in new[] { 300, 420, 360, 500 })
        {
            UI("Cloud", clouds, width);
        }

        new GameObject("SplashScene").AddComponent<SplashScene>();
    }

    private static GameObject Node(string name, GameObject parent)
    {
        GameObject node = new GameObject(name);
        // The added RectTransform replaces the plain Transform that the constructor gave, so the
        // parent is set on it, and setting the parent also adds the node to the parent's children.
        node.AddComponent<RectTransform>().parent = parent.transform;
        return node;
    }

    private static Image UI(string name, GameObject parent, float width)
    {
        GameObject node = Node(name, parent);
        ((RectTransform)node.transform).sizeDelta = new Vector2(width, width / 2);
        node.AddComponent<CanvasRenderer>();
        return node.AddComponent<Image>();
    }
}
