/*
 * Loads the Belgium MIDI resource at 12 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Belgium : MidiSong
    {
        public Belgium() : base("Belgium", speedCoeficient: 12)
        {
            Name = "Belgium";
        }
    }
}
