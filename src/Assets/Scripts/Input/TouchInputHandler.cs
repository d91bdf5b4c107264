/*
 * Plays keys with several fingers at once. Each finger id is mapped in fingerTouches to the
 * collider it is holding, a finger sliding onto another collider swaps keys, and an ended,
 * cancelled or over-UI finger releases its key. Keys are reached through SendMessage on the
 * collider's parent, as in the mouse handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Scripts.Input
{
    public class TouchInputHandler : MonoBehaviour
    {
        /// <summary>
        /// Holds one entry per finger that is currently holding a key; an entry is added on the
        /// finger's first hit and removed only on release.
        /// </summary>
        private readonly Dictionary<int, Transform> fingerTouches = new Dictionary<int, Transform>();

        private void Start()
        {
            // With mouse simulation off, a touch is not also reported as mouse button input.
            UnityEngine.Input.simulateMouseWithTouches = false;
        }


        private void Update()
        {
            // Any pointer over UI skips every touch this frame, except ended ones, which release
            // their keys.
            if (EventSystem.current.IsPointerOverGameObject())
            {
                foreach (Touch touch in UnityEngine.Input.touches)
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                        ProcessEndedTouch(touch.fingerId);
                return;
            }

            ProcessTouchInput();
        }

        private void ProcessTouchInput()
        {
            foreach (Touch touch in UnityEngine.Input.touches)
            {
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled || EventSystem.current.IsPointerOverGameObject(touch.fingerId))
                {
                    ProcessEndedTouch(touch.fingerId);
                }
                else
                {
                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);
                    // Rays are limited to 50 units, and a miss changes nothing: a tracked finger
                    // keeps its key, and an untracked finger starts a key as soon as it lands on a
                    // collider.
                    if (Physics.Raycast(ray, out hit, 50))
                    {
                        ProcessTouch(touch, hit);
                    }
                }
            }
        }

        private void ProcessTouch(Touch touch, RaycastHit hit)
        {
            if (fingerTouches.ContainsKey(touch.fingerId))
            {
                ProcessExistingTouch(touch, hit);
            }
            else
            {
                ProcessNewTouch(touch.fingerId, hit);
            }
        }

        private void ProcessEndedTouch(int fingerId)
        {
            if (fingerTouches.ContainsKey(fingerId))
            {
                StopPlaying(fingerTouches[fingerId]);
                fingerTouches.Remove(fingerId);
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate id, which ProcessTouch rules out with its
        /// ContainsKey check.
        /// </summary>
        private void ProcessNewTouch(int fingerId, RaycastHit hit)
        {
            fingerTouches.Add(fingerId, hit.transform);
            StartPlaying(hit.transform);
        }

        private void ProcessExistingTouch(Touch touch, RaycastHit hit)
        {
            Transform formerTouchKey = fingerTouches[touch.fingerId];
            if (PressedKeyHasChanged(formerTouchKey, hit.transform))
            {
                StopPlaying(formerTouchKey);
                fingerTouches[touch.fingerId] = hit.transform;
                StartPlaying(hit.transform);
            }
        }

        private static bool PressedKeyHasChanged(Transform oldKey, Transform newKey)
        {
            return oldKey != newKey;
        }

        private void StartPlaying(Transform colliderTransform)
        {
            colliderTransform.parent.SendMessage("Play");
        }

        private void StopPlaying(Transform colliderTransform)
        {
            colliderTransform.parent.SendMessage("Stop");

        }

    }
}
