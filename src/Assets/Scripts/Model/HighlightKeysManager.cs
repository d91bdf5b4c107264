/*
 * Static hub between notes and key colours: Note raises highlight and unhighlight calls by note
 * name, and each ColorChanger listens and acts only when the name equals its own key's. Each
 * method checks for subscribers first, so raising with none does nothing.
 */
using System;

namespace Assets.Scripts.Model
{
    public static class HighlightKeysManager
    {
        public static event Action<string> HighlightKey;
        public static event Action<string> HighlightKeyWithContrastColor;
        public static event Action<string> UnhighlightKey;
        public static event Action UnhighlightAllKeys;
        public static void Highlight(string noteName)
        {
            if (HighlightKey != null)
                HighlightKey(noteName);
        }

        public static void HighlightWithContrastColor(string noteName)
        {
            if (HighlightKeyWithContrastColor != null)
                HighlightKeyWithContrastColor(noteName);
        }

        public static void Unhighlight(string noteName)
        {
            if (UnhighlightKey != null)
                UnhighlightKey(noteName);
        }

        public static void UnhighlightAll()
        {
            if (UnhighlightAllKeys != null)
                UnhighlightAllKeys();
        }
    }
}
