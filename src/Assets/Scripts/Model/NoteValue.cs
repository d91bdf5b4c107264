/*
 * Durations are counted in thirty-second notes (Whole 32, Quarter 8), and a + operator adds two
 * durations so tied notes can be stored as one value.
 */
namespace Assets.Scripts.Model
{
    public enum NoteValue
    {
        Whole = 32,
        Half = 16,
        Quarter = 8,
        Eighth = 4,
        Sixteenth = 2,
        ThirtySecond = 1,
        Triplet = 6,
        DottedQuarter = 12,
        Dotted_Quarter = 12,
        DottedHalf = 24,
        Dotted_Half = 24,
        QuarterPlusSixteenth = 10,
        Half_Triplet = 22,
        Whole_Quarter = 40
    }

    /// <summary>
    /// Songs add values for tied notes, e.g. Quarter + Eighth is 12.
    /// </summary>
    public static class NoteValueSum
    {
        extension(NoteValue)
        {
            public static NoteValue operator +(NoteValue left, NoteValue right)
            {
                // Any sum is cast back to NoteValue, even one with no named member, e.g. Half +
                // Eighth gives 20.
                return (NoteValue)((int)left + (int)right);
            }
        }
    }
}
