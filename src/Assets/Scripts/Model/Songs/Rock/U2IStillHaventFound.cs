
/*
 * Song built from MidiSong's constructor arguments, with its own, longer display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class U2IStillHaventFound : MidiSong
    {
        public U2IStillHaventFound() : base("U2IStillHaventFound", 9)
        {
            Name = "U2 - I Still Haven't Found What I'm Looking For";
        }
    }
}
