/*
 * Unity component whose private Invoke helper runs the given action at once, on the calling
 * thread.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Purchase
{
    public class DispatcherSetter : MonoBehaviour
    {
        void Start()
        {
        }

        private void Invoke(Action action)
        {
            action();
        }
    }
}
