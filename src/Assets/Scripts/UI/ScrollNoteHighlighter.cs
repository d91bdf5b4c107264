/*
 * Colours this key's Image in response to HighlightKeysManager events, matching each event's note
 * name against this GameObject's own name. The subscriptions made in Start are removed in
 * OnDestroy.
 */
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI
{

	public class ScrollNoteHighlighter : MonoBehaviour {

		/// <summary>
		/// The two highlight colours. Unhighlighting uses a colour with alpha 0, so the key becomes
		/// invisible while its Image stays enabled.
		/// </summary>
		private static Color32 highlightColor = new Color32 (255, 23, 68, 255);
	    private static Color32 highlightContrastColor = new Color32 (61, 90, 254, 255);
		private static Color32 transperentColor = new Color32 (0, 0, 0, 0);

		private Image _image;
	    // Use this for initialization
		protected void Start () {
			_image = GetComponent<Image>();
			// Starts transparent, so no key shows a highlight before any event arrives.
			UnhighlightKey ();

			HighlightKeysManager.HighlightKey += HighlightKey;
		    HighlightKeysManager.HighlightKeyWithContrastColor += HighlightKeyContrast;
			HighlightKeysManager.UnhighlightKey += UnhighlightKey;
			// The all-keys event needs no name check, so it binds to whichever UnhighlightKey
			// overload matches its delegate signature.
			HighlightKeysManager.UnhighlightAllKeys += UnhighlightKey;
	    }

		protected void OnDestroy () {
			HighlightKeysManager.HighlightKey -= HighlightKey;
			HighlightKeysManager.HighlightKeyWithContrastColor -= HighlightKeyContrast;
			HighlightKeysManager.UnhighlightKey -= UnhighlightKey;
			HighlightKeysManager.UnhighlightAllKeys -= UnhighlightKey;
		}

	    void HighlightKeyContrast (string noteName)
	    {
	        // C# string equality is ordinal and case-sensitive, so only an exact name match
	        // recolours this key.
	        if (noteName == name)
	        {
	            _image.color = highlightContrastColor;
	        }
	    }

	    void UnhighlightKey (){
			_image.color = transperentColor;
		}

		void UnhighlightKey(string noteName){
			if (noteName == name) {
				UnhighlightKey ();
			}
		}

		void HighlightKey(string noteName){
			if (noteName == name) {
				_image.color = highlightColor;
			}
		}
	}
}
