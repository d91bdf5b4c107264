/*
 * Builds the Dearly Beloved entry as a Song with a display name and a hand-written note list, and
 * sets no search tags. Most of the melody is pairs: a dotted quarter of 12 units, then an eighth
 * of 4 on the same pitch with the fourth argument true. The opening phrase plays a second time
 * from unit 258, shifted by 258. That pass ends on a G6 pair instead of the A5# pair that closed
 * the first pass.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs
{
    public class DearlyBeloved : Song
    {
        public DearlyBeloved()
        {
            Name = "Dearly Beloved (Kingdom Hearts OST)";
            // Each start equals the previous start plus its length, with a sixteenth at 2 units
            // and a QuarterPlusSixteenth at 10. The sixteenth, sixteenth, QuarterPlusSixteenth and
            // eighth group at 176 spans 2+2+10+4 = 18 units, where each pair spans 16. As a result
            // every later start sits 2 past the 16-unit grid, for example 194 rather than 192. The
            // same group at 434 adds another 2, giving starts of 452, 468, 484 and 500. Retiming
            // one note therefore means recomputing every start after it. The final G6 eighth at
            // 512 ends at 516.
            Notes = new List<Note>
            {
                new Note(0, "C6", NoteValue.DottedQuarter),
                new Note(12, "C6", NoteValue.Eighth, true),
                new Note(16, "G5", NoteValue.DottedQuarter),
                new Note(28, "G5", NoteValue.Eighth, true),
                new Note(32, "F5", NoteValue.DottedQuarter),
                new Note(44, "F5", NoteValue.Eighth, true),
                new Note(48, "D6", NoteValue.DottedQuarter),
                new Note(60, "D6", NoteValue.Eighth, true),
                new Note(64, "C6", NoteValue.DottedQuarter),
                new Note(76, "C6", NoteValue.Eighth, true),
                new Note(80, "G5", NoteValue.DottedQuarter),
                new Note(92, "G5", NoteValue.Eighth, true),
                new Note(96, "F5", NoteValue.DottedQuarter),
                new Note(108, "F5", NoteValue.Eighth, true),
                new Note(112, "D6", NoteValue.DottedQuarter),
                new Note(124, "D6", NoteValue.Eighth, true),
                new Note(128, "D6#", NoteValue.DottedQuarter),
                new Note(140, "D6#", NoteValue.Eighth, true),
                new Note(144, "D6", NoteValue.DottedQuarter),
                new Note(156, "D6", NoteValue.Eighth, true),
                new Note(160, "G6", NoteValue.DottedQuarter),
                new Note(172, "G6", NoteValue.Eighth, true),
                new Note(176, "F6", NoteValue.Sixteenth),
                new Note(178, "G6", NoteValue.Sixteenth),
                new Note(180, "F6", NoteValue.QuarterPlusSixteenth),
                new Note(190, "F6", NoteValue.Eighth, true),
                new Note(194, "D6#", NoteValue.DottedQuarter),
                new Note(206, "D6#", NoteValue.Eighth, true),
                new Note(210, "D6", NoteValue.DottedQuarter),
                new Note(222, "D6", NoteValue.Eighth, true),
                new Note(226, "C6", NoteValue.DottedQuarter),
                new Note(238, "C6", NoteValue.Eighth, true),
                new Note(242, "A5#", NoteValue.DottedQuarter),
                new Note(254, "A5#", NoteValue.Eighth, true),
                new Note(258, "C6", NoteValue.DottedQuarter),
                new Note(270, "C6", NoteValue.Eighth, true),
                new Note(274, "G5", NoteValue.DottedQuarter),
                new Note(286, "G5", NoteValue.Eighth, true),
                new Note(290, "F5", NoteValue.DottedQuarter),
                new Note(302, "F5", NoteValue.Eighth, true),
                new Note(306, "D6", NoteValue.DottedQuarter),
                new Note(318, "D6", NoteValue.Eighth, true),
                new Note(322, "C6", NoteValue.DottedQuarter),
                new Note(334, "C6", NoteValue.Eighth, true),
                new Note(338, "G5", NoteValue.DottedQuarter),
                new Note(350, "G5", NoteValue.Eighth, true),
                new Note(354, "F5", NoteValue.DottedQuarter),
                new Note(366, "F5", NoteValue.Eighth, true),
                new Note(370, "D6", NoteValue.DottedQuarter),
                new Note(382, "D6", NoteValue.Eighth, true),
                new Note(386, "D6#", NoteValue.DottedQuarter),
                new Note(398, "D6#", NoteValue.Eighth, true),
                new Note(402, "D6", NoteValue.DottedQuarter),
                new Note(414, "D6", NoteValue.Eighth, true),
                new Note(418, "G6", NoteValue.DottedQuarter),
                new Note(430, "G6", NoteValue.Eighth, true),
                new Note(434, "F6", NoteValue.Sixteenth),
                new Note(436, "G6", NoteValue.Sixteenth),
                new Note(438, "F6", NoteValue.QuarterPlusSixteenth),
                new Note(448, "F6", NoteValue.Eighth, true),
                new Note(452, "D6#", NoteValue.DottedQuarter),
                new Note(464, "D6#", NoteValue.Eighth, true),
                new Note(468, "D6", NoteValue.DottedQuarter),
                new Note(480, "D6", NoteValue.Eighth, true),
                new Note(484, "C6", NoteValue.DottedQuarter),
                new Note(496, "C6", NoteValue.Eighth, true),
                new Note(500, "G6", NoteValue.DottedQuarter),
                new Note(512, "G6", NoteValue.Eighth, true),
            };
        }
    }
}
