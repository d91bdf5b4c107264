
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class MuseResistance : MidiSong
    {
        public MuseResistance() : base("MuseResistance", 9)
        {
            Name = "Muse - Resistance";
        }
    }
}
