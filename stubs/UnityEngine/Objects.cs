// Stand-in for Unity's UnityEngine object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members that the game's scripts and the player call.
// Objects live in the running scene of Engine, which runs their Awake, Start, Update, FixedUpdate
// and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = Engine.Clone((GameObject)original);
            clone.transform.position = position;
            return clone;
        }

        public static void Destroy(Object obj)
        {
            Engine.QueueDestroy(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool inScene;
        internal bool destroyed;
        readonly Transform tr;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            tr = new Transform();
            tr.gameObject = this;
            components.Add(tr);
            this.inScene = inScene;
            if (inScene) Engine.objects.Add(this);
        }

        public Transform transform { get { return tr; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return activeSelfFlag && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelfFlag = value;
            // As in Unity, deactivating an object ends the coroutines running on it.
            if (!value) Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            // The scene's art and layout are not in the sources: an engine part that the scene would
            // have given the object comes blank. A script comes only as the scene attached it.
            if (Engine.BlankParts.Contains(typeof(T))) return AddComponent<T>();
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (inScene && c is MonoBehaviour mb) Engine.Awaken(mb);
            return c;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = mb.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        /// <summary>
        /// The active object whose name and parents' names end in the path. Where the scene has none,
        /// a blank placeholder is made under the nearest existing part of the path.
        /// </summary>
        public static GameObject Find(string path)
        {
            return Engine.Lookup(path, true) ?? Engine.MakePlaceholder(path);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CloneFor(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartRoutine(this, routine);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 eulerAngles;
        Transform parentTr;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parentTr == null ? localPosition : parentTr.position + localPosition; }
            set { localPosition = parentTr == null ? value : value - parentTr.position; }
        }

        public Transform parent
        {
            get { return parentTr; }
            set { SetParent(value); }
        }

        /// <summary>Keeps the world position, as Unity does by default.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTr != null) parentTr.children.Remove(this);
            parentTr = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = world;
        }

        /// <summary>The child of that name (or path), or a blank placeholder made under this one.</summary>
        public Transform FindChild(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.children.FirstOrDefault(c => c.gameObject.name == part && !c.gameObject.destroyed);
                if (next == null)
                {
                    next = new GameObject(part, t.gameObject.inScene).transform;
                    next.SetParent(t);
                    next.localPosition = Vector3.zero;
                }
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }
}
