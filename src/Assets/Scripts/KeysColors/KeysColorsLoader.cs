/*
 * Builds a palette from four materials in a Resources folder named after the palette; for example,
 * "BlackWhite" loads "BlackWhite/White", "BlackWhite/Black" and so on. Resources.Load returns null
 * for a missing asset, so a wrong name yields null materials rather than an error here.
 */
using UnityEngine;

namespace Assets.Scripts.KeysColors
{
    internal static class KeysColorsLoader
    {
        public static KeysColors GetKeyboardColor(string colorName)
        {
            Material white = Resources.Load<Material>(colorName + "/White");
            Material black = Resources.Load<Material>(colorName + "/Black");
            Material highlight = Resources.Load<Material>(colorName + "/Highlight");
            Material contrastHighlight = Resources.Load<Material>(colorName + "/ContrastHighlight");

            return new KeysColors()
            {
                White = white,
                Black = black,
                Highlight = highlight,
                ContrastHighlight = contrastHighlight
            };
        }
    }
}
