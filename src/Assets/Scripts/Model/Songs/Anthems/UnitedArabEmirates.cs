/*
 * A MidiSong subclass that hands the base "UnitedArabEmirates" and 12, then sets the display Name.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class UnitedArabEmirates : MidiSong
    {
        public UnitedArabEmirates()
            : base("UnitedArabEmirates", 12)
        {
            Name = "United Arab Emirates";
        }
    }
}
