// Stands in for Unity's engine (UnityEngine): time, input, screen, scene loading, the immediate-mode GUI,
// resources and the log, each as plain as the scripts in src/ let it be. Host.cs drives them.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    /// <summary>Keys are those the host holds for the current frame (Host.Frame).</summary>
    public static class Input
    {
        public static bool GetKey(string name)
        {
            return Host.held.Contains(name);
        }

        public static bool GetKeyDown(string name)
        {
            return Host.held.Contains(name) && !Host.heldBefore.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(key.ToString().ToLowerInvariant());
        }

        public static bool GetKeyUp(string name)
        {
            return !Host.held.Contains(name) && Host.heldBefore.Contains(name);
        }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
        public static bool showCursor = true;
    }

    public static class Application
    {
        /// <summary>No scene is loaded here: the request is kept in Host.levelAsked for the host to act on.</summary>
        public static void LoadLevel(string name)
        {
            Host.levelAsked = name;
        }
    }

    /// <summary>Draws nothing; a button reports the click the host gave for this frame (Host.Click).</summary>
    public static class GUI
    {
        public static GUISkin skin;
        public static bool enabled = true;

        public static bool Button(Rect position, string text)
        {
            return Host.Clicked(text);
        }

        public static bool Button(Rect position, Texture image)
        {
            return Host.Clicked(image);
        }

        public static void Box(Rect position, string text) {}
        public static void Label(Rect position, string text) {}
        public static void BeginGroup(Rect position) {}
        public static void EndGroup() {}
    }

    public static class Resources
    {
        /// <summary>Art and sounds are not in this repository: a blank clip named after its path.</summary>
        public static Object Load(string path)
        {
            return new AudioClip { name = path };
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
