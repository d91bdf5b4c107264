/*
 * Animates one piano key from the playback engine's note events and forwards Play and Stop
 * requests for that key to the engine. Input handlers reach Play and Stop through SendMessage, so
 * the key's look changes only when the engine's events name this key.
 */
using Assets.Scripts.Playback;
using UnityEngine;

namespace Assets.Scripts.Input
{
    public class KeyController : MonoBehaviour
    {

        public PlaybackEngine PlaybackEngine;
        public string Name;
        private Animation animationComponent;
        private MeshRenderer meshRenderer;
        /// <summary>
        /// Tracks whether the key is down, so a stop-all event plays the release animation only on
        /// keys that are pressed.
        /// </summary>
        private bool pressed;

        // Use this for initialization
        void Start()
        {
            animationComponent = transform.GetComponentInChildren<Animation>();
            meshRenderer = transform.GetComponentInChildren<MeshRenderer>();
            PlaybackEngine.OnNoteStarting += NoteStartHandler;
            PlaybackEngine.OnNoteStopping += NoteStopHandler;
            PlaybackEngine.OnAllNoteStopping += ForceNoteStop;
        }

        /// <summary>
        /// Unsubscribing stops the engine from calling handlers on a destroyed component.
        /// </summary>
        void OnDestroy()
        {
            PlaybackEngine.OnNoteStarting -= NoteStartHandler;
            PlaybackEngine.OnNoteStopping -= NoteStopHandler;
            PlaybackEngine.OnAllNoteStopping -= ForceNoteStop;
        }

        private void ForceNoteStop()
        {
            if(pressed)
                StopNote();
        }

        private void NoteStopHandler(string noteName)
        {
            if (noteName == Name)
            {
                StopNote();
            }
        }

        private void StopNote()
        {
            animationComponent.Play("Up");
            pressed = false;
        }

        private void NoteStartHandler(string noteName)
        {
            if (noteName == Name)
            {
                animationComponent.Play("Press");
                pressed = true;
            }
        }


        /// <summary>
        /// KeyboardHandler, MouseInputHandler and TouchInputHandler call this by name through
        /// SendMessage, so renaming it breaks input.
        /// </summary>
        private void Play()
        {
            PlaybackEngine.StartNote(Name);
        }

        private void Stop()
        {
            PlaybackEngine.StopNote(Name);
        }
    }
}
