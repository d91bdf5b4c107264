
/*
 * Song built from MidiSong's constructor arguments, with its own, separate display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class U2PrideInTheNameOfLove : MidiSong
    {
        public U2PrideInTheNameOfLove() : base("U2PrideInTheNameOfLove", 7)
        {
            Name = "U2 - Pride (In The Name Of Love)";
        }
    }
}
