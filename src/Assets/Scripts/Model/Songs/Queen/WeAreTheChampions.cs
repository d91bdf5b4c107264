/*
 * Hard-codes the song's melody as Note entries and assigns them, with the display Name, to the
 * Song members. Each entry holds a start position, a pitch string with an optional trailing "#", a
 * duration and a boolean. Starts are listed in ascending order. Judging by the spacing of
 * consecutive notes, Eighth, Quarter and Sixteenth correspond to 4, 8 and 2 positions, and longer
 * lengths are written as sums. This melody has long pauses between phrases, and those pauses exist
 * only as distances between starts.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Queen
{
    public class WeAreTheChampions : Song
    {
        public WeAreTheChampions()
        {
            Name = "Queen - We Are The Champions";
            var notes = new List<Note>();

            notes.Add(new Note(0, "G3", NoteValue.Eighth, false));

            notes.Add(new Note(4, "A3#", NoteValue.Eighth, false));

            notes.Add(new Note(8, "C4", NoteValue.Eighth, false));

            // Quarter + Quarter + Eighth spans 20 positions, so this note ends at 32, and 16
            // positions pass before the next phrase at 48.
            notes.Add(new Note(12, "C4", NoteValue.Quarter + NoteValue.Quarter + NoteValue.Eighth, true));

            notes.Add(new Note(48, "G3", NoteValue.Eighth, false));

            notes.Add(new Note(52, "A3#", NoteValue.Eighth, false));

            notes.Add(new Note(56, "D4", NoteValue.Eighth, false));

            // Two Quarters give 60 + 16 = 76, followed by a 20-position gap before 96.
            notes.Add(new Note(60, "C4", NoteValue.Quarter + NoteValue.Quarter, true));

            notes.Add(new Note(96, "G3", NoteValue.Eighth, false));

            notes.Add(new Note(100, "A3#", NoteValue.Eighth, false));

            notes.Add(new Note(104, "C4", NoteValue.Eighth, false));

            notes.Add(new Note(108, "C4", NoteValue.Eighth, true));

            // The Eighth at 112 ends at 116, so the next start at 136 leaves a 20-position gap.
            notes.Add(new Note(112, "G3", NoteValue.Eighth, false));

            notes.Add(new Note(136, "G3", NoteValue.Sixteenth, false));

            notes.Add(new Note(138, "G3", NoteValue.Sixteenth, true));

            notes.Add(new Note(140, "D4", NoteValue.Eighth, false));

            // Eighth plus Sixteenth is 6 positions: 144 + 6 = 150, where the Sixteenth A3# starts,
            // and 150 + 2 = 152.
            notes.Add(new Note(144, "C4", NoteValue.Eighth + NoteValue.Sixteenth, false));

            notes.Add(new Note(150, "A3#", NoteValue.Sixteenth, false));

            notes.Add(new Note(152, "C4", NoteValue.Quarter + NoteValue.Quarter, false));

            notes.Add(new Note(188, "A3#", NoteValue.Eighth, false));

            notes.Add(new Note(192, "D4", NoteValue.Eighth, false));

            notes.Add(new Note(196, "D4#", NoteValue.Eighth, false));

            notes.Add(new Note(200, "D4#", NoteValue.Half, true));

            notes.Add(new Note(236, "A3#", NoteValue.Eighth, false));

            notes.Add(new Note(240, "D4", NoteValue.Eighth, false));

            notes.Add(new Note(244, "D4#", NoteValue.Eighth, false));

            // The same 6-position sum applies here: 248 + 6 = 254, the next start.
            notes.Add(new Note(248, "D4#", NoteValue.Eighth + NoteValue.Sixteenth, true));

            notes.Add(new Note(254, "C4", NoteValue.Sixteenth, false));

            notes.Add(new Note(256, "A3#", NoteValue.Eighth, false));

            notes.Add(new Note(284, "A3#", NoteValue.Eighth, false));

            notes.Add(new Note(288, "D4", NoteValue.Eighth, false));

            notes.Add(new Note(292, "D4#", NoteValue.Eighth, false));

            notes.Add(new Note(296, "D4#", NoteValue.Quarter + NoteValue.Eighth, true));

            notes.Add(new Note(308, "F4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(320, "G4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(332, "A4", NoteValue.Quarter, false));

            notes.Add(new Note(340, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(344, "A4#", NoteValue.Half, true));

            // C5 Quarters and A4# Eighths alternate from 366 to 402, and each pair takes 12
            // positions, giving starts of 366, 378, 390 and 402.
            notes.Add(new Note(366, "C5", NoteValue.Quarter, false));

            notes.Add(new Note(374, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(378, "C5", NoteValue.Quarter, false));

            notes.Add(new Note(386, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(390, "C5", NoteValue.Quarter, false));

            notes.Add(new Note(398, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(402, "C5", NoteValue.Quarter + NoteValue.Eighth, false));

            // F4 at 414 spans two Quarters, or 16 positions, and ends at 430, where E4 starts.
            notes.Add(new Note(414, "F4", NoteValue.Quarter + NoteValue.Quarter, false));

            notes.Add(new Note(430, "E4", NoteValue.Eighth, false));

            notes.Add(new Note(434, "F4", NoteValue.Eighth, false));

            notes.Add(new Note(438, "E4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(450, "C4", NoteValue.Quarter, false));

            notes.Add(new Note(458, "A3", NoteValue.Eighth, false));

            notes.Add(new Note(462, "D4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(474, "A3", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(486, "A3#", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(498, "C4", NoteValue.Quarter, false));

            notes.Add(new Note(506, "C4", NoteValue.Eighth, true));

            notes.Add(new Note(510, "F4", NoteValue.Quarter + NoteValue.Quarter, false));

            notes.Add(new Note(526, "G4", NoteValue.Eighth, false));

            notes.Add(new Note(530, "A4", NoteValue.Eighth, false));

            notes.Add(new Note(534, "C5", NoteValue.Quarter, false));

            notes.Add(new Note(542, "A4", NoteValue.Quarter, false));
            
            notes.Add(new Note(550, "D4", NoteValue.Eighth, false));

            notes.Add(new Note(554, "E4", NoteValue.Eighth, false));

            // The next start comes exactly 32 positions after this Whole, at 590, which is the
            // span of four Quarters under this spacing.
            notes.Add(new Note(558, "D4", NoteValue.Whole, false));

            notes.Add(new Note(590, "D4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(602, "C4", NoteValue.Quarter, false));

            notes.Add(new Note(610, "D4", NoteValue.Eighth, false));

            notes.Add(new Note(614, "C4", NoteValue.Quarter + NoteValue.Eighth, false));

            // The A3# Quarter at 626 ends at 634, 4 positions before the next start at 638.
            notes.Add(new Note(626, "A3#", NoteValue.Quarter, false));

            notes.Add(new Note(638, "A4#", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(650, "A4", NoteValue.Quarter, false));

            notes.Add(new Note(658, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(662, "A4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(674, "G4", NoteValue.Quarter, false));

            notes.Add(new Note(686, "A4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(698, "F4", NoteValue.Quarter, false));

            notes.Add(new Note(706, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(710, "A4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(722, "F4", NoteValue.Quarter, false));

            notes.Add(new Note(730, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(734, "G4#", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(746, "F4", NoteValue.Quarter, false));

            notes.Add(new Note(754, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(758, "G4#", NoteValue.Quarter + NoteValue.Eighth, false));

            // F4 at 770 spans 12 positions to 782, so the next start at 794 leaves a 12-position
            // gap.
            notes.Add(new Note(770, "F4", NoteValue.Quarter + NoteValue.Eighth, false));

            notes.Add(new Note(794, "D4#", NoteValue.Eighth, false));

            notes.Add(new Note(798, "C4", NoteValue.Eighth, false));

            // The list ends on a Whole at 802.
            notes.Add(new Note(802, "F4", NoteValue.Whole, false));

            // The list is assigned once every entry has been added.
            Notes = notes;
        }
    }
}
