
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class Amelie : MidiSong
    {
        public Amelie() : base("Amelie", 24)
        {
            Name = "Amelie";
        }
    }
}
