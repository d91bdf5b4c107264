namespace Assets.Scripts.Model
{
    /// <summary>
    /// Values count thirty-second notes, so Quarter (8) is twice Eighth (4).
    /// </summary>
    public enum NoteValue
    {
        Whole = 32,
        Half = 16,
        Quarter = 8,
        Eighth = 4,
        Sixteenth = 2,
        ThirtySecond = 1
    }
}
