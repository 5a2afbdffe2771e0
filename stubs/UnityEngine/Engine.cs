// Stand-in for the Unity engine, which is not rebuilt: the frame loop, scene loading and Invoke
// that Unity itself runs. A host (the Player, or a test) fills the scene table and runs frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Scene name to the code that makes that scene's objects. A name with no entry loads an
        /// empty scene.
        /// </summary>
        public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        /// <summary>
        /// The active scene's name.
        /// </summary>
        public static string scene;
        /// <summary>
        /// The GUI button label that is clicked in the next OnGUI pass.
        /// </summary>
        public static string click;

        internal static string nextScene;
        internal static double time;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> dying = new List<Object>();
        internal static List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        private static List<Component> waking;

        /// <summary>
        /// One frame of 1/60 s: a pending scene load, Start once before a component's first
        /// Update, Update, the Invoke calls that are due, OnGUI, then the destroys.
        /// </summary>
        public static void Frame()
        {
            time += Time.timeScale / 60.0;
            if (nextScene != null)
            {
                Load();
            }
            foreach (MonoBehaviour b in Running().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Running().Where(b => b.started))
            {
                Call(b, "Update");
            }
            foreach (var due in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(due);
                if (due.target)
                {
                    Call(due.target, due.method);
                }
            }
            foreach (MonoBehaviour b in Running())
            {
                Call(b, "OnGUI");
            }
            click = null;
            foreach (Object o in dying.ToList())
            {
                Kill(o);
            }
            dying.Clear();
        }

        /// <summary>
        /// The scene's objects all get their values before any of their Awake runs.
        /// </summary>
        private static void Load()
        {
            foreach (GameObject o in objects.ToList().Where(o => !o.transform.root.gameObject.kept))
            {
                Kill(o);
            }
            scene = nextScene;
            nextScene = null;
            waking = new List<Component>();
            if (scenes.TryGetValue(scene, out System.Action make))
            {
                make();
            }
            List<Component> woken = waking;
            waking = null;
            foreach (Component c in woken)
            {
                Call(c, "Awake");
            }
        }

        internal static void Added(Component component)
        {
            if (waking != null)
            {
                waking.Add(component);
            }
            else
            {
                Call(component, "Awake");
            }
        }

        internal static void Call(Object target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes)?.Invoke(target, null);
        }

        private static List<MonoBehaviour> Running()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
        }

        private static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g)
            {
                objects.Remove(g);
                g.components.ForEach(c => c.destroyed = true);
                g.transform.children.ForEach(t => Kill(t.gameObject));
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the start of the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.nextScene = sceneName;
        }
    }
}
