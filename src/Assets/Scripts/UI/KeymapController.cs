/*
 * Hides every active canvas on the "Keymap" layer when the scene starts, then shows or hides that
 * same fixed set of canvases together through ShowKeymap.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Assets.Scripts.UI
{
	public class KeymapController : MonoBehaviour {

		/// <summary>
		/// Layer index looked up in Start. NameToLayer gives -1 for an unknown layer name, so then
		/// no canvas matches and the list stays empty.
		/// </summary>
		int keymapLayerId;

		List<Canvas> keymapObjects = new List<Canvas>();

		void Start () {
			keymapLayerId = LayerMask.NameToLayer ("Keymap");

			var allCanvases = (Canvas[])FindObjectsOfType (typeof(Canvas));

			AddKeymapCanvases (allCanvases);
		}

		void AddKeymapCanvases (Canvas[] allCanvases)
		{
			foreach (var canvas in allCanvases) {
				if (canvas.gameObject.layer == keymapLayerId) {
					keymapObjects.Add (canvas);
					// Only the Canvas component is disabled. The GameObject stays active, so
					// ShowKeymap can turn the canvas back on.
					canvas.enabled = false;
				} 
			}
		}

		public void ShowKeymap(bool show){
			foreach (var keymapObject in keymapObjects) {
				keymapObject.enabled = show;
			}
		}

	}
}
