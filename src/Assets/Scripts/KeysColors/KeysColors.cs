/*
 * Holds one palette: base materials for white and black keys, plus a normal and a contrast
 * highlight material.
 */
using UnityEngine;

namespace Assets.Scripts.KeysColors
{
    public class KeysColors
    {
        public Material White { get; set; }
        public Material Black { get; set; }
        public Material Highlight { get; set; }
        public Material ContrastHighlight { get; set; }
    }
}
