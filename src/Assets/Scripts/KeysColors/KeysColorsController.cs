/*
 * Keeps the palette shared by every key in a static field; each assignment raises ColorsUpdated so
 * that every ColorChanger repaints. Start installs the BlackWhite palette.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.KeysColors
{
    public class KeysColorsController : MonoBehaviour
    {
        public static event Action ColorsUpdated;
        private static KeysColors currentColor;

        public KeysColorsController()
        {
        }

        public static KeysColors CurrentKeysColors
        {
            get { return currentColor; }
            set
            {
                currentColor = value;
                OnPropertyChanged("CurrentKeysColors");
            }
        }

        /// <summary>
        /// Takes the name of the palette's folder under Resources, which KeysColorsLoader loads.
        /// </summary>
        public void ChangeKeysColors(string keysColors)
        {
            CurrentKeysColors = KeysColorsLoader.GetKeyboardColor(keysColors);
        }

        /// <summary>
        /// The property name is ignored; every change raises the same event.
        /// </summary>
        protected static void OnPropertyChanged(string propertyName)
        {
            if (ColorsUpdated != null)
                ColorsUpdated();
        }

        void Start()
        {
            CurrentKeysColors = KeysColorsLoader.GetKeyboardColor("BlackWhite");
        }
    }
}
