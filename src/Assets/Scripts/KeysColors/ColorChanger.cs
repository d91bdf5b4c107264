/*
 * Base class for recolouring keys. Start takes the note name from the KeyController on this object
 * or a parent and subscribes to the highlight events and to palette changes. Highlights assign the
 * palette's highlight materials when the note matches, while unhighlight, unhighlight-all and
 * palette changes call the subclass's UpdateColor to restore the key's base material.
 */
using Assets.Scripts.Input;
using Assets.Scripts.Model;
using UnityEngine;

namespace Assets.Scripts.KeysColors
{
    public abstract class ColorChanger : MonoBehaviour
    {
        protected Renderer Renderer;
        private string note;

        protected void Start()
        {
            note = GetComponentInParent<KeyController>().Name;
            Renderer = GetComponent<Renderer>();
            HighlightKeysManager.HighlightKey += HighlightKey;
            HighlightKeysManager.HighlightKeyWithContrastColor += HighlightKeyWithContrastColor;
            HighlightKeysManager.UnhighlightKey += UnhighlightKey;
            // The parameterless overload handles the all-keys event, so every key resets whatever
            // its note.
            HighlightKeysManager.UnhighlightAllKeys += UnhighlightKey;
            KeysColorsController.ColorsUpdated += UpdateColor;
        }

        /// <summary>
        /// The events are static, so without this removal they would keep calling into destroyed
        /// keys.
        /// </summary>
        protected void OnDestroy()
        {
            HighlightKeysManager.HighlightKey -= HighlightKey;
            HighlightKeysManager.HighlightKeyWithContrastColor -= HighlightKeyWithContrastColor;
            HighlightKeysManager.UnhighlightKey -= UnhighlightKey;
            HighlightKeysManager.UnhighlightAllKeys -= UnhighlightKey;
            KeysColorsController.ColorsUpdated -= UpdateColor;
        }

        private void UnhighlightKey()
        {
            UpdateColor();
        }

        private void UnhighlightKey(string noteName)
        {
            if (noteName == note)
                UpdateColor();
        }

        private void HighlightKeyWithContrastColor(string noteName)
        {
            if (noteName == note)
                Renderer.material = KeysColorsController.CurrentKeysColors.ContrastHighlight;
        }

        private void HighlightKey(string noteName)
        {
            if (noteName == note)
                Renderer.material = KeysColorsController.CurrentKeysColors.Highlight;
        }

        protected abstract void UpdateColor();
    }
}
