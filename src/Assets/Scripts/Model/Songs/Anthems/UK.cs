/*
 * Builds the United Kingdom entry as a Song from a display name, two search tags and a melody
 * typed in as Note objects. Each Note takes a start position, a pitch string and a NoteValue
 * length, and some take a fourth flag. The list runs in start order with no gaps: with a quarter
 * at 8 units, an eighth at 4, a dotted quarter at 12 and a dotted half at 24, each start equals
 * the previous start plus that note's length.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Anthems
{
    public class UK : Song
    {
        public UK()
        {
            Name = "United Kingdom";
            // These tags are kept apart from Name, so another alias belongs in this list rather
            // than in the display name.
            SearchTags = new List<string>
            {
                "England",
                "Britain"
            };
            // Sharps come after the octave, as in F4#. The last G4 starts at 312 and, as a dotted
            // half of 24 units, ends at 336. The fourth argument is true only on notes that repeat
            // the pitch just before them, such as G4 at 8 after G4 at 0.
            Notes = new List<Note>
        {
            new Note(0, "G4", NoteValue.Quarter),
            new Note(8, "G4", NoteValue.Quarter, true),
            new Note(16, "A4", NoteValue.Quarter),
            new Note(24, "F4#", NoteValue.DottedQuarter, false),
            new Note(36, "G4", NoteValue.Eighth),
            new Note(40, "A4", NoteValue.Quarter),
            new Note(48, "B4", NoteValue.Quarter),
            new Note(56, "B4", NoteValue.Quarter, true),
            new Note(64, "C5", NoteValue.Quarter),
            new Note(72, "B4", NoteValue.DottedQuarter, false),
            new Note(84, "A4", NoteValue.Eighth),
            new Note(88, "G4", NoteValue.Quarter),
            new Note(96, "A4", NoteValue.Quarter),
            new Note(104, "G4", NoteValue.Quarter),
            new Note(112, "F4#", NoteValue.Quarter),
            new Note(120, "G4", NoteValue.DottedHalf, false),
            new Note(144, "D5", NoteValue.Quarter),
            new Note(152, "D5", NoteValue.Quarter, true),
            new Note(160, "D5", NoteValue.Quarter),
            new Note(168, "D5", NoteValue.DottedQuarter, true),
            new Note(180, "C5", NoteValue.Eighth),
            new Note(184, "B4", NoteValue.Quarter),
            new Note(192, "C5", NoteValue.Quarter),
            new Note(200, "C5", NoteValue.Quarter, true),
            new Note(208, "C5", NoteValue.Quarter),
            new Note(216, "C5", NoteValue.DottedQuarter, true),
            new Note(228, "B4", NoteValue.Eighth),
            new Note(232, "A4", NoteValue.Quarter),
            new Note(240, "B4", NoteValue.Quarter),
            new Note(248, "C5", NoteValue.Eighth, false),
            new Note(252, "B4", NoteValue.Eighth, false),
            new Note(256, "A4", NoteValue.Eighth, false),
            new Note(260, "G4", NoteValue.Eighth, false),
            new Note(264, "B4", NoteValue.DottedQuarter, false),
            new Note(276, "C5", NoteValue.Eighth, false),
            new Note(280, "D5", NoteValue.Quarter, false),
            new Note(288, "E5", NoteValue.Eighth, false),
            new Note(292, "C5", NoteValue.Eighth, false),
            new Note(296, "B4", NoteValue.Quarter, false),
            new Note(304, "A4", NoteValue.Quarter, false),
            new Note(312, "G4", NoteValue.DottedHalf, false),
            };
        }
    }
}
