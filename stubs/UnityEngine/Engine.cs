// Stand-in for the Unity engine's player loop: the running scene, the frame loop (a fixed 0.02 s
// frame: Start on new behaviours, Update and FixedUpdate, coroutines, then Destroy calls), scene
// loading, prefabs for Resources.Load, and the lines the player prints (Texts set, stand-ins' notes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Unity's frame time varies from frame to frame and FixedUpdate follows its own fixed
        /// step. Here every frame counts as exactly 0.02 s.
        /// </summary>
        public const float FrameTime = 0.02f;

        internal static readonly HashSet<Type> BlankParts = new HashSet<Type> {
            typeof(UI.Text), typeof(UI.Image), typeof(UI.Button), typeof(CanvasGroup), typeof(AudioSource),
            typeof(SpriteRenderer), typeof(Animator), typeof(RectTransform) };

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Routine> routines = new List<Routine>();
        static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
        static List<Object> doomed = new List<Object>();
        static List<Func<bool>> tweens = new List<Func<bool>>();
        static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static Dictionary<UI.Text, int> textLines = new Dictionary<UI.Text, int>();
        static List<string> output = new List<string>();
        static string pendingScene;

        /// <summary>What builds each scene, by name, for SceneManager.LoadScene.</summary>
        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static long Frame { get; private set; }
        public static bool QuitRequested { get; internal set; }

        /// <summary>Back to an empty engine, as at the start of a process.</summary>
        public static void Reset()
        {
            objects = new List<GameObject>();
            routines = new List<Routine>();
            behaviours = new List<MonoBehaviour>();
            unstarted = new List<MonoBehaviour>();
            doomed = new List<Object>();
            tweens = new List<Func<bool>>();
            prefabs = new Dictionary<string, GameObject>();
            textLines = new Dictionary<UI.Text, int>();
            output = new List<string>();
            Scenes = new Dictionary<string, Action>();
            pendingScene = null;
            Frame = 0;
            QuitRequested = false;
            Input.SetMouse(false, Vector3.zero);
            PlayerPrefs.Forget();
            AppC.Forget();
        }

        /// <summary>Runs one frame; duringFrame runs after the updates, as the UI's click handling does.</summary>
        public static void RunFrame(Action duringFrame = null)
        {
            Frame++;
            Input.BeginFrame();
            foreach (MonoBehaviour mb in unstarted.ToList())
            {
                if (mb.gameObject.destroyed) { unstarted.Remove(mb); continue; }
                if (!mb.enabled || !mb.gameObject.activeInHierarchy) continue;
                unstarted.Remove(mb);
                Call(mb, "Start");
            }
            List<MonoBehaviour> live = behaviours.Where(b => !unstarted.Contains(b)).ToList();
            // Unity runs FixedUpdate before Update, zero or more times per frame. Here each live
            // behaviour gets Update and then FixedUpdate exactly once.
            foreach (string step in new[] { "Update", "FixedUpdate" })
            {
                foreach (MonoBehaviour mb in live)
                {
                    if (mb.enabled && !mb.gameObject.destroyed && mb.gameObject.activeInHierarchy) Call(mb, step);
                }
            }
            duringFrame?.Invoke();
            tweens.RemoveAll(t => !t());
            foreach (Routine r in routines.Where(r => r.readyFrame <= Frame).ToList())
            {
                if (!routines.Remove(r)) continue;
                // Unity stops an object's coroutines when it is deactivated. Here a due routine
                // whose owner is inactive is dropped at its turn.
                if (r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy) continue;
                Step(r);
            }
            foreach (Object o in doomed.ToList()) Remove(o);
            doomed.Clear();
            if (pendingScene != null) LoadPending();
        }

        internal static void RequestScene(string name)
        {
            pendingScene = name;
        }

        static void LoadPending()
        {
            string name = pendingScene;
            pendingScene = null;
            // Unlike Unity, which finishes LoadScene on a later frame, the new scene is built at
            // the end of the frame that asked for it, and every existing object is dropped.
            foreach (GameObject go in objects) go.destroyed = true;
            objects = new List<GameObject>();
            routines.Clear();
            behaviours.Clear();
            unstarted.Clear();
            tweens.Clear();
            Scenes[name]();
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static void Call(MonoBehaviour mb, string method)
        {
            var key = (mb.GetType(), method);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            if (m == null) return;
            try
            {
                m.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                // Unity logs an exception thrown from a callback and keeps running. Here it is
                // rethrown with its original trace, which ends the frame.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            unstarted.Add(mb);
            Call(mb, "Awake");
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator it)
        {
            Routine r = new Routine { owner = owner, it = it };
            Step(r);
            return new Coroutine();
        }

        static void Step(Routine r)
        {
            if (!r.it.MoveNext()) return;
            int frames = 1;
            // Unity measures WaitForSeconds in scaled game time. Here it is rounded up to whole
            // frames, at least one: 0.05 s gives ceil(2.5 - 0.0001) = 3 frames.
            if (r.it.Current is WaitForSeconds w) frames = Math.Max(1, (int)Math.Ceiling(w.seconds / FrameTime - 1e-4));
            r.readyFrame = Frame + frames;
            routines.Add(r);
        }

        internal static void AddTween(Func<bool> step)
        {
            tweens.Add(step);
        }

        internal static void QueueDestroy(Object o)
        {
            if (o != null && !doomed.Contains(o)) doomed.Add(o);
        }

        static void Remove(Object o)
        {
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                behaviours.Remove(c as MonoBehaviour);
                return;
            }
            GameObject go = (GameObject)o;
            if (go.destroyed) return;
            go.transform.SetParent(null);
            foreach (GameObject g in Subtree(go))
            {
                g.destroyed = true;
                objects.Remove(g);
                foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>()) behaviours.Remove(mb);
            }
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
            {
                foreach (GameObject g in Subtree(child.gameObject)) yield return g;
            }
        }

        /// <summary>The scene object whose name and parents' names end in the path (an active one when asked).</summary>
        public static GameObject Lookup(string path, bool activeOnly)
        {
            string[] parts = path.Split('/');
            GameObject inactive = null;
            foreach (GameObject go in objects)
            {
                if (go.destroyed || !EndsWith(go, parts)) continue;
                if (go.activeInHierarchy) return go;
                inactive = inactive ?? go;
            }
            return activeOnly ? null : inactive;
        }

        static bool EndsWith(GameObject go, string[] parts)
        {
            Transform t = go.transform;
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t == null || t.gameObject.name != parts[i]) return false;
                t = t.parent;
            }
            return true;
        }

        internal static GameObject MakePlaceholder(string path)
        {
            string[] parts = path.Split('/');
            Transform under = null;
            int from = 0;
            for (int k = parts.Length - 1; k > 0 && under == null; k--)
            {
                GameObject existing = Lookup(string.Join("/", parts.Take(k)), true);
                if (existing != null) { under = existing.transform; from = k; }
            }
            string rest = string.Join("/", parts.Skip(from));
            if (under != null) return under.FindChild(rest).gameObject;
            GameObject root = new GameObject(parts[0]);
            return from + 1 == parts.Length ? root : root.transform.FindChild(string.Join("/", parts.Skip(1))).gameObject;
        }

        /// <summary>The full path of an object, parents first.</summary>
        public static string PathOf(GameObject go)
        {
            return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
        }

        /// <summary>An object kept out of the scene, for Resources.Load and Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name, false);
            prefabs[name] = go;
            return go;
        }

        internal static GameObject LoadPrefab(string name)
        {
            return prefabs.TryGetValue(name, out GameObject go) ? go : new GameObject(name, false);
        }

        /// <summary>
        /// Copies an object with its components and children into the scene. References among the
        /// copied parts, a Button's listeners among them, point at the copies, as in Unity.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject clone = CloneTree(original, map);
            clone.name = original.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v is Events.UnityEvent ev) f.SetValue(c, ev.Remapped(map));
                        else if (v != null && map.TryGetValue(v, out object copy)) f.SetValue(c, copy);
                    }
                }
            }
            // Unity calls Awake on instantiated behaviours only when their object is active. Here
            // every copied behaviour is awakened, active or not.
            foreach (MonoBehaviour mb in map.Values.OfType<MonoBehaviour>().ToList()) Awaken(mb);
            return clone;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(src.name);
            go.activeSelfFlag = src.activeSelfFlag;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components.Where(c => !(c is Transform)))
            {
                Component copy = c.CloneFor(go);
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.SetParent(go.transform);
                childCopy.transform.localPosition = child.localPosition;
            }
            return go;
        }

        internal static void NoteText(UI.Text text)
        {
            if (!text.gameObject.inScene) return;
            string line = PathOf(text.gameObject) + ": " + text.text;
            if (textLines.TryGetValue(text, out int at)) output[at] = line;
            else
            {
                textLines[text] = output.Count;
                output.Add(line);
            }
        }

        /// <summary>A stand-in's own line for the player to print.</summary>
        public static void Log(string line)
        {
            output.Add(line);
        }

        /// <summary>Every Text set (its path and last value) and every stand-in line since the last call.</summary>
        public static List<string> TakeOutput()
        {
            List<string> lines = output;
            output = new List<string>();
            textLines = new Dictionary<UI.Text, int>();
            return lines;
        }

        /// <summary>All Collider2D parts on visible objects: active, and neither they nor an ancestor scaled to zero.</summary>
        internal static IEnumerable<Collider2D> VisibleColliders()
        {
            return objects.Where(go => !go.destroyed && !Hidden(go)).SelectMany(go => go.components.OfType<Collider2D>());
        }

        public static bool Hidden(GameObject go)
        {
            if (!go.activeInHierarchy) return true;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                if (t.localScale.x == 0 || t.localScale.y == 0) return true;
            }
            return false;
        }
    }

    internal class Routine
    {
        internal MonoBehaviour owner;
        internal IEnumerator it;
        internal long readyFrame;
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
