/*
 * Loads the Chile MIDI resource at 12 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Chile : MidiSong
    {
        public Chile() : base("Chile", speedCoeficient: 12)
        {
            Name = "Chile";
        }
    }
}
