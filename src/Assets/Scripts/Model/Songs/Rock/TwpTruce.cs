
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class TwpTruce : MidiSong
    {
        public TwpTruce() : base("TwpTruce", 7)
        {
            Name = "21 Pilots - Truce";
        }
    }
}
