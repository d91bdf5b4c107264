
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class HesAPirate : MidiSong
    {
        public HesAPirate() : base("HesAPirate", 7)
        {
            Name = "He's a Pirate (Pirates of the Caribbean OST)";
        }
    }
}
