// Stand-in for Unity's scene parts that the game's scripts use: SceneManager, WWW (a real HTTP GET),
// AudioSource and AudioClip, SpriteRenderer and Sprite, Animator, CanvasGroup and RectTransform.
// Sound and drawing do nothing beyond keeping their settings.
using System;
using System.Net.Http;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is replaced at the end of the frame, as in Unity.</summary>
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
    }
}

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };

        /// <summary>Fetches the URL at once; text is the body, or empty when the fetch fails.</summary>
        public WWW(string url)
        {
            try
            {
                text = client.GetStringAsync(url).GetAwaiter().GetResult();
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException || e is InvalidOperationException || e is UriFormatException)
            {
                text = "";
            }
        }

        public string text { get; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { /* no sound is played here */ }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
    }

    public class CanvasGroup : Component
    {
        float value = 1f;
        public float alpha
        {
            get { return value; }
            set { this.value = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class RectTransform : Component
    {
        public Vector2 anchoredPosition { get; set; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly System.Collections.Generic.List<UnityAction> calls = new System.Collections.Generic.List<UnityAction>();

        public void AddListener(UnityAction call) { calls.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray()) call();
        }

        /// <summary>A copy whose listeners on copied parts call the copies.</summary>
        internal UnityEvent Remapped(System.Collections.Generic.Dictionary<object, object> map)
        {
            UnityEvent copy = new UnityEvent();
            foreach (UnityAction call in calls)
            {
                copy.calls.Add(call.Target != null && map.TryGetValue(call.Target, out object target)
                    ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, call.Method)
                    : call);
            }
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value = "";
        public Color color { get; set; } = new Color(1, 1, 1, 1);

        /// <summary>A new value is noted with the object's path for the player to print.</summary>
        public string text
        {
            get { return value; }
            set
            {
                if (this.value == value) return;
                this.value = value;
                Engine.NoteText(this);
            }
        }
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; private set; } = new Events.UnityEvent();
    }
}
