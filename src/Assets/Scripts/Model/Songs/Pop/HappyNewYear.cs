/*
 * A MidiSong whose base receives "HappyNewYear" and 23; only Name is set afterwards.
 */
namespace Assets.Scripts.Model.Songs.Pop
{
    public class HappyNewYear : MidiSong
    {
        public HappyNewYear()
            : base("HappyNewYear", 23)
        {
            Name = "Abba - Happy New Year";
        }
    }
}
