
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class RiverFlowsInYou : MidiSong
    {
        public RiverFlowsInYou() : base("RiverFlowsInYou", 9)
        {
            Name = "River Flows in You (Twilight OST)";
        }
    }
}
