// Does the engine's part for the scenes: what each scene would hold in Unity, its objects and
// their inspector values.
using GameSwitch;
using UnityEngine;

public static class Scenes
{
    public static void Fill()
    {
        Engine.scenes["GameInitScene"] = () => new GameObject("GameInitScene").AddComponent<GameInitScene>();
        Engine.scenes["LoadingScene"] = () => new GameObject("LoadingScene").AddComponent<LoadingScene>();
    }
}
