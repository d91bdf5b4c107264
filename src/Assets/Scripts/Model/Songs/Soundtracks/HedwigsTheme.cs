
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class HedwigsTheme : MidiSong
    {
        public HedwigsTheme() : base("HedwigsTheme", 9)
        {
            Name = "Hedwig's Theme (Harry Potter OST)";
        }
    }
}
