// Stand-in for the Unity engine: IMGUI, GUITexture, cameras, canvases, textures, GL and UI Text.
// Nothing is drawn; labels and buttons record their text, buttons answer touches.
using System.Linq;

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, Repaint = 7, Layout = 8 }

    public class Event
    {
        public EventType type;
        internal bool used;
        public static Event current { get; internal set; }
    }

    public class GUISkin : Object { }

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;

        static bool Under(Rect rect, Touch touch)
        {
            return rect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y));
        }

        public static void Label(Rect position, string text)
        {
            if (Event.current.type == EventType.Repaint)
                Engine.drawn.Add(Engine.Plain(text));
        }

        /// <summary>True in the pass where a touch ends inside the rect (y counted from the top).</summary>
        public static bool Button(Rect position, string text)
        {
            Label(position, text);
            if (Event.current.type != EventType.MouseUp || Event.current.used)
                return false;
            if (!Input.touches.Any(t => t.phase == TouchPhase.Ended && Under(position, t)))
                return false;
            Event.current.used = true;
            return true;
        }

        /// <summary>True while a touch is held inside the rect.</summary>
        public static bool RepeatButton(Rect position, string text)
        {
            Label(position, text);
            return Event.current.type == EventType.Repaint && Input.touches.Any(t => t.phase != TouchPhase.Ended && Under(position, t));
        }
    }

    public class Texture : Object { }

    public enum FilterMode { Point, Bilinear, Trilinear }

    public class Texture2D : Texture
    {
        public FilterMode filterMode;
        public Texture2D(int width, int height) { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
    }

    public class Material : Object
    {
        public Material(string contents) { }
        public int passCount { get { return 1; } }
        public bool SetPass(int pass) { return true; }
    }

    public static class GL
    {
        public const int QUADS = 7;
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex3(float x, float y, float z) { }
    }

    public static class Graphics
    {
        public static void DrawTexture(Rect screenRect, Texture texture) { }
    }

    public class GUITexture : Behaviour
    {
        Rect inset;
        public Rect pixelInset { get { Check(); return inset; } set { Check(); inset = value; } }
        public Texture texture;

        /// <summary>Whether a screen point (from the bottom left) falls on the texture, edges included.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            float x = screenPosition.x - pixelInset.x - transform.position.x * Screen.width;
            float y = screenPosition.y - pixelInset.y - transform.position.y * Screen.height;
            return x >= 0 && x <= pixelInset.width && y >= 0 && y <= pixelInset.height;
        }
    }

    public class Camera : Behaviour
    {
        public Rect pixelRect = new Rect(0, 0, Screen.width, Screen.height);
        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor = 1;
    }
}

namespace UnityEngine.UI
{
    /// <summary>Shown, like a GUI label, while its object is active.</summary>
    public class Text : Behaviour
    {
        public string text = "";
    }

    /// <summary>Host side: a UI button wired to a method of a script, pressed by the host's clicks.</summary>
    public class Button : Behaviour
    {
        public MonoBehaviour target;
        public string method;
    }
}
