/*
 * A MidiSong that hands its base "LetItBe" and 20, then assigns the display Name.
 */
namespace Assets.Scripts.Model.Songs.Pop
{
    public class LetItBe : MidiSong
    {
        public LetItBe()
            : base("LetItBe", 20)
        {
            Name = "The Beatles - Let It Be";
        }
    }
}
