
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class MuseNewBornIntro : MidiSong
    {
        public MuseNewBornIntro() : base("MuseNewBornIntro", 9)
        {
            Name = "Muse - New Born (Intro)";
        }
    }
}
