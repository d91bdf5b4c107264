/*
 * Loads the CzechRepublic MIDI resource at 12 units per quarter note, with a spaced display name.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class CzechRepublic : MidiSong
    {
        public CzechRepublic() : base("CzechRepublic", speedCoeficient: 12)
        {
            Name = "Czech Republic";
        }
    }
}
