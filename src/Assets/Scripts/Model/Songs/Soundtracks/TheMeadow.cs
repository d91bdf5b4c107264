
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class TheMeadow : MidiSong
    {
        public TheMeadow() : base("TheMeadow", 9)
        {
            Name = "The Meadow (Twilight OST)";
        }
    }
}
