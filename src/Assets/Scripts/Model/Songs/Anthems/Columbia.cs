/*
 * Loads the Columbia MIDI resource at 12 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Columbia : MidiSong
    {
        public Columbia() : base("Columbia", speedCoeficient: 12)
        {
            Name = "Columbia";
        }
    }
}
