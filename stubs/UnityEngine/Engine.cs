// Stand-in for the Unity player loop: not part of Unity's API. The host (example/ or a test)
// builds GameObjects and calls Step to run a frame: Start, Update, coroutines,
// OnAudioFilterRead, then the pending Destroys, each with its behaviours' OnDestroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        public const int SampleRate = 44100;

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> pendingDestroys = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static long samplesFiltered;

        /// <summary>
        /// Seconds of frames run since the last Reset.
        /// </summary>
        public static double Time { get; private set; }

        public static int FrameCount { get; private set; }

        /// <summary>
        /// Each frame's samples after OnAudioFilterRead: mono, 44100 Hz.
        /// </summary>
        public static event Action<float[]> AudioFiltered;

        /// <summary>
        /// Unloads the scene (its behaviours get OnDestroy) and forgets coroutines, input and time,
        /// so a test starts from nothing.
        /// </summary>
        public static void Reset()
        {
            foreach (var behaviour in objects.Where(InScene).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                Run(behaviour, "OnDestroy");
            objects.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            Time = 0;
            FrameCount = 0;
            samplesFiltered = 0;
            AudioFiltered = null;
            Input.Reset();
        }

        /// <summary>
        /// Takes a GameObject (and its children) out of the scene, as a prefab is: its behaviours
        /// get no Start or Update, its clones do.
        /// </summary>
        public static GameObject MakeAsset(GameObject gameObject)
        {
            gameObject.isAsset = true;
            return gameObject;
        }

        public static void Step(float seconds)
        {
            FrameCount++;
            Time += seconds;
            RunStarts();
            var behaviours = Behaviours();
            foreach (var behaviour in behaviours)
                Run(behaviour, "Update");
            ResumeCoroutines();
            FilterAudio(behaviours);
            FlushDestroys();
            Input.EndFrame();
        }

        internal static void Register(GameObject gameObject)
        {
            objects.Add(gameObject);
        }

        private static bool InScene(GameObject gameObject)
        {
            var root = gameObject.transform;
            while (root.parent != null)
                root = root.parent;
            return !gameObject.destroyed && !root.gameObject.isAsset;
        }

        /// <summary>
        /// The enabled behaviours of the scene's active objects, parents before children.
        /// </summary>
        private static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.transform.parent == null && !o.isAsset)
                .SelectMany(root => root.GetComponentsInChildren<MonoBehaviour>())
                .Where(b => b.enabled)
                .ToList();
        }

        private static void RunStarts()
        {
            // A Start may create objects (panels fill themselves); theirs run in the same frame.
            List<MonoBehaviour> pending;
            while ((pending = Behaviours().Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (var behaviour in pending)
                {
                    behaviour.started = true;
                    Run(behaviour, "Start");
                }
            }
        }

        internal static Object[] Find(Type type, bool includeInactive)
        {
            var found = objects.Where(o => InScene(o) && (includeInactive || o.activeInHierarchy))
                .SelectMany(o => o.components)
                .Where(type.IsInstanceOfType)
                .ToArray();
            var array = Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return (Object[])array;
        }

        private static MethodInfo FindMethod(Type type, string name, object[] arguments)
        {
            MethodInfo method;
            if (methods.TryGetValue((type, name), out method))
                return method;
            var parameters = arguments.Select(a => a.GetType()).ToArray();
            // The most derived declaration wins, at any visibility, as Unity finds its messages.
            for (var declaring = type; method == null && declaring != null; declaring = declaring.BaseType)
                method = declaring.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
            methods[(type, name)] = method;
            return method;
        }

        /// <summary>
        /// Calls a message on a behaviour; exceptions reach the caller.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string name, params object[] arguments)
        {
            var method = FindMethod(behaviour.GetType(), name, arguments);
            if (method == null)
                return;
            try
            {
                method.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// Calls a message from the player loop: as in Unity, an exception is logged and the frame
        /// goes on.
        /// </summary>
        private static void Run(MonoBehaviour behaviour, string name, params object[] arguments)
        {
            try
            {
                Call(behaviour, name, arguments);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        internal static void StopCoroutine(IEnumerator routine)
        {
            foreach (var coroutine in coroutines.Where(c => c.routine == routine))
                coroutine.finished = true;
            coroutines.RemoveAll(c => c.routine == routine);
        }

        private static void Advance(Coroutine coroutine)
        {
            coroutine.advancedInFrame = FrameCount;
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || coroutine.finished)
            {
                coroutine.finished = true;
                coroutines.Remove(coroutine);
                return;
            }
            var wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resumeAt = wait != null ? Time + wait.seconds : Time;
        }

        private static void ResumeCoroutines()
        {
            foreach (var coroutine in coroutines.ToList())
            {
                var owner = coroutine.owner.gameObject;
                // Deactivating or destroying the owner ends its coroutines, as in Unity.
                if (!InScene(owner) || !owner.activeInHierarchy)
                    coroutines.Remove(coroutine);
                else if (!coroutine.finished && coroutine.advancedInFrame < FrameCount && Time >= coroutine.resumeAt - 1e-9)
                    Advance(coroutine);
            }
        }

        private static void FilterAudio(List<MonoBehaviour> behaviours)
        {
            var due = (long)Math.Round(Time * SampleRate) - samplesFiltered;
            if (due <= 0)
                return;
            var data = new float[due];
            foreach (var behaviour in behaviours)
                Run(behaviour, "OnAudioFilterRead", data, 1);
            samplesFiltered += due;
            if (AudioFiltered != null)
                AudioFiltered(data);
        }

        internal static void Destroy(Object obj)
        {
            pendingDestroys.Add(obj);
        }

        private static void FlushDestroys()
        {
            foreach (var obj in pendingDestroys.ToList())
            {
                var gameObject = obj as GameObject;
                if (gameObject != null)
                {
                    gameObject.transform.SetParent(null, false);
                    foreach (var destroyed in gameObject.GetComponentsInChildren<Transform>(true))
                    {
                        destroyed.gameObject.destroyed = true;
                        objects.Remove(destroyed.gameObject);
                        foreach (var behaviour in destroyed.gameObject.components.OfType<MonoBehaviour>())
                            Run(behaviour, "OnDestroy");
                    }
                }
                else if (obj is Component)
                    ((Component)obj).gameObject.components.Remove((Component)obj);
            }
            pendingDestroys.Clear();
        }

        /// <summary>
        /// Clones the object with its children and components. Public fields are copied, and
        /// those that point into the cloned hierarchy point at the clones.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var clone = CloneTree(original, map);
            clone.name = original.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                foreach (var field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsInitOnly))
                {
                    var value = field.GetValue(pair.Key);
                    Object mapped;
                    if (value is Object && map.TryGetValue((Object)value, out mapped))
                        value = mapped;
                    field.SetValue(pair.Value, value);
                }
            }
            return clone;
        }

        private static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { layer = original.layer, tag = original.tag };
            copy.SetActive(original.activeSelf);
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var component in original.components.Where(c => !(c is Transform)))
                map[component] = copy.AddComponent(component.GetType());
            foreach (Transform child in original.transform)
                CloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }
    }
}
