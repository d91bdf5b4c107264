// Stand-in for Unity's input, camera and physics (UnityEngine): the host sets keys, mouse and
// touches through the Set* members; a ray hits the BoxCollider whose screen rectangle holds it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Space,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        private static bool mouseHeld, mouseDown, mouseUp;

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; private set; } = new Touch[0];
        public static bool simulateMouseWithTouches { get; set; } = true;

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseHeld;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }

        /// <summary>
        /// Stand-in: the host presses or releases a key; GetKeyDown/Up see it in the next frame.
        /// </summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key))
                down.Add(key);
            if (!pressed && held.Remove(key))
                up.Add(key);
        }

        /// <summary>
        /// Stand-in: the host presses or releases the left mouse button.
        /// </summary>
        public static void SetMouseButton(bool pressed)
        {
            if (pressed == mouseHeld)
                return;
            mouseHeld = pressed;
            if (pressed)
                mouseDown = true;
            else
                mouseUp = true;
        }

        /// <summary>
        /// Stand-in: the host puts a finger down, moves it or lifts it.
        /// </summary>
        public static void SetTouch(int fingerId, Vector2 position, TouchPhase phase)
        {
            touches = touches.Where(t => t.fingerId != fingerId)
                .Concat(new[] { new Touch { fingerId = fingerId, position = position, phase = phase } })
                .ToArray();
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            mouseDown = mouseUp = false;
            // Lifted fingers are gone after their frame; the others rest until moved.
            touches = touches.Where(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
                .Select(t => new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary })
                .ToArray();
        }

        internal static void Reset()
        {
            EndFrame();
            held.Clear();
            mouseHeld = false;
            touches = new Touch[0];
        }
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The first active camera tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get { return FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera")); }
        }

        /// <summary>
        /// The ray starts at the screen point and looks into the scene.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// Its center (x, y) and size (x, y) are a rectangle on the screen; center.z is its distance.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity);
        }

        /// <summary>
        /// Hits the nearest active collider whose rectangle holds the ray's origin.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            var hit = Object.FindObjectsOfType(typeof(BoxCollider)).Cast<BoxCollider>()
                .Where(c => Math.Abs(ray.origin.x - c.center.x) <= c.size.x / 2
                            && Math.Abs(ray.origin.y - c.center.y) <= c.size.y / 2
                            && c.center.z <= maxDistance)
                .OrderBy(c => c.center.z)
                .FirstOrDefault();
            if (hit == null)
                return false;
            hitInfo = new RaycastHit { transform = hit.transform };
            return true;
        }
    }
}
