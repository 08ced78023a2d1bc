// Stand-in of the Unity engine's immediate GUI, screen and input (GUI, GUISkin, GUIStyle, GUIText, Texture,
// Screen, Input): not a renderer. Each OnGUI pass is recorded for the host and the tests, and a button
// is true when the frame's click lies inside its rect.
namespace UnityEngine
{
    public enum ScaleMode { StretchToFill }

    public enum KeyCode { Escape }

    public class Texture : Object { }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;

        public static bool Button(Rect position, string text) => Engine.Button(position, null, null);
        public static bool Button(Rect position, Texture image) => Engine.Button(position, image, null);
        public static bool Button(Rect position, string text, GUIStyle style) => Engine.Button(position, null, style);
        public static bool Button(Rect position, Texture image, GUIStyle style) => Engine.Button(position, image, style);

        public static void DrawTexture(Rect position, Texture image) => Engine.Drawing.Add(new Drawn("texture", position, image, null));
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Input
    {
        /// <summary>True in the frame in which the host pressed that key.</summary>
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
    }
}
