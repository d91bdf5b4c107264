
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class TwpTheRunAndGo : MidiSong
    {
        public TwpTheRunAndGo() : base("TwpTheRunAndGo", 11)
        {
            Name = "21 Pilots - The Run And Go";
        }
    }
}
