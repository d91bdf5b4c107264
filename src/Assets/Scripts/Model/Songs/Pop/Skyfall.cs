/*
 * A MidiSong that gives its base "Skyfall" and 20 before assigning the display Name.
 */
namespace Assets.Scripts.Model.Songs.Pop
{
    public class Skyfall : MidiSong
    {
        public Skyfall()
            : base("Skyfall", 20)
        {
            Name = "Adele - Skyfall";
        }
    }
}
