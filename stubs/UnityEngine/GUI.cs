// Stand-in for Unity's immediate-mode GUI: draws are recorded as text for the host to print, and a button answers a
// tap that falls inside it. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class GUIStyle
    {
        public static GUIStyle none { get { return new GUIStyle(); } }
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
    }

    public static class GUI
    {
        public static int depth;
        public static Color color = Color.white;
        static List<KeyValuePair<int, string>> frame = new List<KeyValuePair<int, string>>();
        static Stack<Vector2> groups = new Stack<Vector2>();

        /// <summary>What the last frame drew, back to front.</summary>
        public static List<string> drawn = new List<string>();

        internal static void BeginFrame() { frame.Clear(); groups.Clear(); }
        internal static void EndFrame() { drawn = frame.OrderByDescending(d => d.Key).Select(d => d.Value).ToList(); }

        static Rect Place(Rect r)
        {
            Vector2 o = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
            return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
        }

        static void Record(string what, Rect r) { frame.Add(new KeyValuePair<int, string>(depth, what + " " + Place(r))); }

        public static void DrawTexture(Rect r, Texture t) { Record("texture " + t.name, r); }
        public static void Label(Rect r, string text, GUIStyle style) { Record("label \"" + text + "\"", r); }

        static bool Clicked(Rect r)
        {
            if (Input.tap == null || !Place(r).Contains(Input.tap.Value)) return false;
            Input.tap = null;
            return true;
        }

        /// <summary>
        /// The style is ignored here, and a button fires only on a recorded tap inside it, which it
        /// consumes; Unity draws the button with the style.
        /// </summary>
        public static bool Button(Rect r, Texture t, GUIStyle style) { Record("button " + t.name, r); return Clicked(r); }
        public static bool Button(Rect r, string text, GUIStyle style) { Record("button \"" + text + "\"", r); return Clicked(r); }

        public static void BeginGroup(Rect r) { Rect p = Place(r); groups.Push(new Vector2(p.x, p.y)); }
        /// <summary>
        /// The text is dropped and groups only offset, never clip; Unity shows the text and clips
        /// the contents to the group.
        /// </summary>
        public static void BeginGroup(Rect r, string text) { BeginGroup(r); }
        public static void EndGroup() { groups.Pop(); }
    }
}
