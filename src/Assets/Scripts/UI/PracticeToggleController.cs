/*
 * Swaps the attached Image between two sprites whenever SongController reports a press-key change;
 * no sprite is set until the first such event.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI
{
	public class PracticeToggleController : MonoBehaviour {
		public Sprite OffImage;
		public Sprite OnImage;
		private Image _image;

		void Start () {
			_image = GetComponent<Image> ();

			SongController.PressKeyChanged += PressKeyChanged;
		}

		void OnDestroy () {
			SongController.PressKeyChanged -= PressKeyChanged;
		}

		private void PressKeyChanged ()
		{
			// A true PressKey shows OffImage and a false one shows OnImage.
			_image.sprite = SongController.PressKey ? OffImage : OnImage;
		}
	}
}
