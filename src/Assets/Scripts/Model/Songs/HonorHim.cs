/*
 * Builds the Honor Him entry as a Song holding a display name and 22 hand-written notes, with no
 * search tags set.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs
{
    public class HonorHim : Song
    {
        public HonorHim()
        {
            Name = "Honor Him (Gladiator OST)";
            // The melody falls into four phrases starting at 0, 72, 144 and 216, and the third
            // repeats the first's pitches. The last phrase is shorter: three quarters of 8 units
            // plus a dotted half of 24, ending at 264.
            Notes = new List<Note>
        {
            new Note(0, "C4#", NoteValue.Quarter),
            new Note(8, "F4#", NoteValue.Quarter),
            new Note(16, "A4", NoteValue.Quarter),
            new Note(24, "B3", NoteValue.Half),
            new Note(40, "A3", NoteValue.Quarter),
            new Note(48, "G3#", NoteValue.DottedHalf, false),
            new Note(72, "B3", NoteValue.Quarter),
            new Note(80, "C4#", NoteValue.Quarter),
            new Note(88, "E4", NoteValue.Quarter),
            new Note(96, "A3", NoteValue.Half),
            new Note(112, "G3#", NoteValue.Quarter),
            new Note(120, "F3#", NoteValue.DottedHalf, false),
            new Note(144, "C4#", NoteValue.Quarter),
            new Note(152, "F4#", NoteValue.Quarter),
            new Note(160, "A4", NoteValue.Quarter),
            new Note(168, "B3", NoteValue.Half),
            new Note(184, "A3", NoteValue.Quarter),
            new Note(192, "G3#", NoteValue.DottedHalf, false),
            new Note(216, "G3#", NoteValue.Quarter),
            new Note(224, "F3#", NoteValue.Quarter),
            new Note(232, "G3#", NoteValue.Quarter),
            new Note(240, "F3#", NoteValue.DottedHalf, false),
            };
        }
    }
}
