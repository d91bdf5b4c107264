/*
 * Restores black keys to the current palette's black material on unhighlight or on a palette
 * change.
 */
using UnityEngine;

namespace Assets.Scripts.KeysColors
{
    public class BlackKeyColorChanger : ColorChanger
    {
        void Start()
        {
            base.Start();
        }

        protected override void UpdateColor()
        {
            Renderer.sharedMaterial = KeysColorsController.CurrentKeysColors.Black;
        }
    }
}
