// Stand-in for the Unity engine (UnityEngine), which no registry serves: objects, components,
// transforms and behaviours, as far as the game's scripts use them. Not a rebuild of Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's objects, components, hierarchy and behaviours; cloning, destroying and
    /// finding objects hand off to Engine, which keeps the scene and runs the frames.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Clones a GameObject with its children and components; see Engine.Clone.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // A component passed in gives null here, unlike Unity, which clones the component's
            // whole GameObject and returns the matching component of the clone.
            return Engine.Clone(original as GameObject) as T;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return Engine.Find(type, false);
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return Engine.Find(type, true);
        }

        public override string ToString()
        {
            // Gives the bare name, where Unity's ToString also adds the object's type in
            // parentheses.
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity gives a plain Transform to
            // objects that are not UI elements.
            transform = AddComponent<RectTransform>();
            Engine.Register(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here: no behaviour gets OnEnable or OnDisable, as it would in
            // Unity.
            activeSelf = value;
        }

        public bool CompareTag(string tagName)
        {
            return tag == tagName;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Depth first, this object first; inactive objects are skipped unless asked for.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        private static void Collect<T>(GameObject gameObject, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !gameObject.activeSelf)
                return;
            found.AddRange(gameObject.components.OfType<T>());
            foreach (var child in gameObject.transform.children)
                Collect(child.gameObject, includeInactive, found);
        }

        public T GetComponentInParent<T>()
        {
            for (var current = transform; current != null; current = current.parent)
            {
                var component = current.gameObject.GetComponent<T>();
                if (component != null)
                    return component;
            }
            return default(T);
        }

        /// <summary>
        /// Calls the parameterless method of that name, public or private, on every MonoBehaviour
        /// of this object.
        /// </summary>
        public void SendMessage(string methodName)
        {
            // A method name that no behaviour has is passed over silently here, unlike Unity,
            // which by default logs an error that the message has no receiver.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public bool CompareTag(string tagName)
        {
            return gameObject.CompareTag(tagName);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
                newParent.children.Add(this);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    /// <summary>
    /// Every GameObject's transform is one, so one is there wherever it is asked for.
    /// </summary>
    public class RectTransform : Transform
    {
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Engine.StopCoroutine(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int advancedInFrame;
        internal bool finished;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Loads here finish at once; a coroutine waiting on one goes on in the next frame.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
    }
}
