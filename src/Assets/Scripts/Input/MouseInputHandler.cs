/*
 * Lets the left mouse button play keys. A press raycasts into the scene and starts the hit key,
 * dragging onto another collider stops the old key and starts the new one, and releasing or moving
 * over UI stops it. The collider under the pointer is kept in mouseHit between frames, and keys
 * are reached through SendMessage on that collider's parent.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Scripts.Input
{
    public class MouseInputHandler : MonoBehaviour
    {
        private Transform mouseHit;

        // Update is called once per frame
        void Update()
        {
            ProcessMouseInput();
        }

        private void ProcessMouseInput()
        {
            // GetMouseButton is also true on the press frame, so moving runs before down; mouseHit
            // is still null then, so nothing is started twice.
            if (UnityEngine.Input.GetMouseButton(0))
            {
                ProcessMouseMoving();
            }
            if (UnityEngine.Input.GetMouseButtonDown(0))
            {
                ProcessMouseDown();
            }
            if (UnityEngine.Input.GetMouseButtonUp(0))
            {
                ProcessMouseUp();
            }
        }

        private void ProcessMouseMoving()
        {
            Transform newMouseHit = GetCurrentTransformByRaycast();
            // If we are over UI then stop processing!
            if (EventSystem.current.IsPointerOverGameObject())
            {
                if (mouseHit != null)
                {
                    ProcessKeyUp();
                    mouseHit = null;
                }
                return;
            }

            // Leaving every collider keeps the current key held; only reaching a different
            // collider switches it. A press that began off the keys leaves mouseHit null, so
            // dragging onto a key does not start it.
            if (newMouseHit == null)
                return;

            if (mouseHit != null && newMouseHit != mouseHit)
            {
                ProcessKeyUp();
                mouseHit = newMouseHit;
                ProcessKeyDown();
            }
        }

        private void ProcessMouseUp()
        {
            if (mouseHit != null)
            {
                ProcessKeyUp();
                mouseHit = null;
            }
        }

        private void ProcessMouseDown()
        {
            if(EventSystem.current.IsPointerOverGameObject())
                return;

            mouseHit = GetCurrentTransformByRaycast();
            if (mouseHit != null)
            {
                ProcessKeyDown();
            }
        }

        private void ProcessKeyDown()
        {
            mouseHit.parent.SendMessage("Play");
        }

        private void ProcessKeyUp()
        {
            mouseHit.parent.SendMessage("Stop");
        }

        private Transform GetCurrentTransformByRaycast()
        {
            Ray ray = Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);

            RaycastHit hit;
            return Physics.Raycast(ray, out hit) ? hit.transform : null;
        }
    }
}
