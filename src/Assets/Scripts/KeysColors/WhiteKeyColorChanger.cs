/*
 * Restores white keys to the current palette's white material on unhighlight or on a palette
 * change.
 */
using UnityEngine;

namespace Assets.Scripts.KeysColors
{
    public class WhiteKeyColorChanger : ColorChanger
    {
        // Use this for initialization
        void Start()
        {
            base.Start();
        }

        protected override void UpdateColor()
        {
            Renderer.sharedMaterial = KeysColorsController.CurrentKeysColors.White;
        }
    }
}
