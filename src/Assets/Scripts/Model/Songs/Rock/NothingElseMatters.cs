
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class NothingElseMatters : MidiSong
    {
        public NothingElseMatters() : base("NothingElseMatters", 13)
        {
            Name = "Metallica - Nothing Else Matters";
        }
    }
}
