
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class LinkinParkInTheEnd : MidiSong
    {
        public LinkinParkInTheEnd() : base("LinkinParkInTheEnd", 7)
        {
            Name = "Linkin Park - In The End";
        }
    }
}
