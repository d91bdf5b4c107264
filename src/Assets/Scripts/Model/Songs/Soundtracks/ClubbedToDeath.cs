
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class ClubbedToDeath : MidiSong
    {
        public ClubbedToDeath() : base("ClubbedToDeath", 20)
        {
            Name = "Clubbed to Death (The Matrix)";
        }
    }
}
