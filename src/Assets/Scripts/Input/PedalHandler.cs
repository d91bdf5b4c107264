/*
 * Drives the sustain pedal from the Space key or from direct calls, keeping the button's Animator
 * flags and the playback engine in step.
 */
using Assets.Scripts.Playback;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Input
{
    internal class PedalHandler : MonoBehaviour
    {
        public PlaybackEngine PlaybackEngine;
        public Button SustainButton;

        /// <summary>
        /// Pressing updates the button before the engine and releasing does the reverse; the
        /// Pressed and Normal flags are always set as an opposite pair.
        /// </summary>
        public void PressSustainPedal()
        {
            SustainButton.GetComponent<Animator>().SetBool("Pressed", true);
            SustainButton.GetComponent<Animator>().SetBool("Normal", false);
            PlaybackEngine.PressSustainPedal();
        }

        public void UnpressSustainPedal()
        {
            PlaybackEngine.UnpressSustainPedal();
            SustainButton.GetComponent<Animator>().SetBool("Normal", true);
            SustainButton.GetComponent<Animator>().SetBool("Pressed", false);

        }


        private void Update()
        {
            // Because of the else, a frame that reports both key down and key up only presses the
            // pedal.
            if(UnityEngine.Input.GetKeyDown(KeyCode.Space))
                PressSustainPedal();
		
            else if (UnityEngine.Input.GetKeyUp(KeyCode.Space))
                UnpressSustainPedal();
	
        }
    }
}
