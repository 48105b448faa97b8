// Stand-in for Unity's runtime services as the game's scripts use them: Time (a fixed 0.02 s frame),
// Input (the mouse, set by the player), Camera.main (screen and world one to one), Physics2D and
// Collider2D, Resources, Screen (1080 x 1920) and Application (persistentDataPath, OpenURL,
// CaptureScreenshot and Quit, which the player prints or carries out).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public static class Input
    {
        static bool held, heldBefore, down;

        public static Vector3 mousePosition { get; private set; }

        /// <summary>The player's part: where the mouse is and whether it is pressed from the next frame on.</summary>
        public static void SetMouse(bool pressed, Vector3 position)
        {
            held = pressed;
            if (!pressed) heldBefore = false;
            mousePosition = position;
        }

        internal static void BeginFrame()
        {
            down = held && !heldBefore;
            heldBefore = held;
        }

        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }

    public class Collider2D : Behaviour { }

    public static class Physics2D
    {
        /// <summary>The collider nearest the point within 0.5, on an object that is shown.</summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Engine.VisibleColliders()
                .Select(c => (c, d: Distance(c.transform.position, point)))
                .Where(p => p.c.enabled && p.d <= 0.5f)
                .OrderBy(p => p.d)
                .Select(p => p.c)
                .FirstOrDefault();
        }

        static float Distance(Vector2 a, Vector2 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        }
    }

    public static class Resources
    {
        /// <summary>The prefab registered under the name, or a blank one.</summary>
        public static Object Load(string path) { return Engine.LoadPrefab(path); }
    }

    public enum ScreenOrientation { Portrait, Landscape }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class Application
    {
        /// <summary>PERSISTENT_DATA_PATH when set, else a folder in the user's home.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".rain-idle-save");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void OpenURL(string url)
        {
            Engine.Log("[open] " + url);
        }

        /// <summary>Nothing is drawn here, so the screenshot is a blank 1 x 1 image.</summary>
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.Combine(persistentDataPath, filename);
            File.WriteAllBytes(path, Convert.FromBase64String(BlankImage));
            Engine.Log("[screenshot] " + path);
        }

        // A 1 x 1 white image.
        const string BlankImage = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC";

        public static void Quit()
        {
            Engine.QuitRequested = true;
            Engine.Log("[quit]");
        }
    }
}
