/*
 * A MidiSong that passes "BoneyMSunny" and 20 to its base, then sets the shown Name.
 */
namespace Assets.Scripts.Model.Songs.Pop
{
    public class BoneyMSunny : MidiSong
    {
        public BoneyMSunny()
            : base("BoneyMSunny", 20)
        {
            Name = "Boney M. - Sunny";
        }
    }
}
