// Stand-in for the Unity engine, which is not rebuilt: the canvas and the uGUI parts that the
// splash calls. Nothing is drawn.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
    }

    public class CanvasRenderer : Component
    {
        public void SetAlpha(float alpha) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class CanvasScaler : Behaviour
    {
        public Vector2 referenceResolution;
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private System.Action listeners;
            public void AddListener(System.Action call) => listeners += call;
            /// <summary>
            /// A click, as a user makes it.
            /// </summary>
            public void Invoke() => listeners?.Invoke();
        }
    }
}
