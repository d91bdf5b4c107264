
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class DontCry : MidiSong
    {
        public DontCry() : base("DontCry", 15)
        {
            Name = "Guns N' Roses - Don't Cry";
        }
    }
}
