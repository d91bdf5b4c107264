/*
 * A MidiSong that hands "ShapeOfMyHeart" and 22 to the base constructor, then sets Name.
 */
namespace Assets.Scripts.Model.Songs.Pop
{
    public class ShapeOfMyHeart : MidiSong
    {
        public ShapeOfMyHeart()
            : base("ShapeOfMyHeart", 22)
        {
            Name = "Sting - Shape Of My Heart";
        }
    }
}
