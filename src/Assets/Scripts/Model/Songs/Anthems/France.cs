/*
 * Builds the hand-written France melody. The constructor sets Name, appends Note entries in rising
 * start order to a local list, and assigns the list to Notes at the end. Blank lines split the
 * list into phrases. It mixes eighths, sixteenths, Triplet, Half_Triplet, dotted values and
 * Whole_Quarter. In several places a note ends before the next one starts, and only the start
 * times record those silent stretches.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Anthems
{
	public class France : Song
	{
		public France()
		{
			Name = "France";

            var notes = new List<Note>();
            // The first argument is the start time. The Eighth at 0 spans 4 units, so the next
            // note starts at 4.
            notes.Add(new Note(0, "D4", NoteValue.Eighth, false));
            // Each Triplet in this list is followed six units later by a Sixteenth, so the pair
            // fills eight units, one quarter. Here 4 + 6 = 10 and 10 + 2 = 12.
            notes.Add(new Note(4, "D4", NoteValue.Triplet, true));
            notes.Add(new Note(10, "D4", NoteValue.Sixteenth, false));
            notes.Add(new Note(12, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(20, "G4", NoteValue.Quarter, true));
            notes.Add(new Note(28, "A4", NoteValue.Quarter, false));
            notes.Add(new Note(36, "A4", NoteValue.Quarter, true));
            // A Dotted_Quarter spans 12 units here, since 44 + 12 = 56.
            notes.Add(new Note(44, "D5", NoteValue.Dotted_Quarter, false));
            notes.Add(new Note(56, "B4", NoteValue.Eighth, false));
            notes.Add(new Note(60, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(66, "G4", NoteValue.Sixteenth, false));
            notes.Add(new Note(68, "B4", NoteValue.Triplet, false));
            notes.Add(new Note(74, "G4", NoteValue.Sixteenth, false));
            notes.Add(new Note(76, "E4", NoteValue.Quarter, false));
            // The C5 half at 84 ends at 100, where the next phrase begins after the blank line.
            notes.Add(new Note(84, "C5", NoteValue.Half, false));


            notes.Add(new Note(100, "A4", NoteValue.Triplet, false));
            notes.Add(new Note(106, "F4#", NoteValue.Sixteenth, false));
            // This half ends at 124, but the next note starts at 132, leaving 8 units with no
            // note. List order gives the sequence, while only the start times hold the silences.
            notes.Add(new Note(108, "G4", NoteValue.Half, false));

            notes.Add(new Note(132, "G4", NoteValue.Triplet, false));
            notes.Add(new Note(138, "A4", NoteValue.Sixteenth, false));
            notes.Add(new Note(140, "B4", NoteValue.Quarter, false));
            notes.Add(new Note(148, "B4", NoteValue.Quarter, true));
            notes.Add(new Note(156, "B4", NoteValue.Quarter, false));
            notes.Add(new Note(164, "C5", NoteValue.Triplet, false));
            notes.Add(new Note(170, "B4", NoteValue.Sixteenth, false));
            notes.Add(new Note(172, "B4", NoteValue.Quarter, false));
            notes.Add(new Note(180, "A4", NoteValue.Quarter, false));

            notes.Add(new Note(196, "A4", NoteValue.Triplet, false));
            notes.Add(new Note(202, "B4", NoteValue.Sixteenth, false));
            notes.Add(new Note(204, "C5", NoteValue.Quarter, false));
            notes.Add(new Note(212, "C5", NoteValue.Quarter, true));
            notes.Add(new Note(220, "C5", NoteValue.Quarter, false));
            notes.Add(new Note(228, "D5", NoteValue.Triplet, false));
            notes.Add(new Note(234, "C5", NoteValue.Sixteenth, false));
            notes.Add(new Note(236, "B4", NoteValue.Half, false));

            notes.Add(new Note(260, "D5", NoteValue.Triplet, false));
            notes.Add(new Note(266, "D5", NoteValue.Sixteenth, true));
            notes.Add(new Note(268, "D5", NoteValue.Quarter, false));
            notes.Add(new Note(276, "B4", NoteValue.Triplet, false));
            notes.Add(new Note(282, "G4", NoteValue.Sixteenth, false));
            notes.Add(new Note(284, "D5", NoteValue.Quarter, false));
            notes.Add(new Note(292, "B4", NoteValue.Triplet, false));
            notes.Add(new Note(298, "G4", NoteValue.Sixteenth, false));
            // The D4 half at 300 ends at 316, and the next note waits until 322, six units later.
            notes.Add(new Note(300, "D4", NoteValue.Half, false));

            notes.Add(new Note(322, "D4", NoteValue.Sixteenth, false));
            notes.Add(new Note(324, "D4", NoteValue.Triplet, true));
            notes.Add(new Note(330, "F4#", NoteValue.Sixteenth, false));
            notes.Add(new Note(332, "A4", NoteValue.Half, false));

            notes.Add(new Note(348, "C5", NoteValue.Quarter, false));
            notes.Add(new Note(356, "A4", NoteValue.Triplet, false));
            notes.Add(new Note(362, "F4#", NoteValue.Sixteenth, false));
            notes.Add(new Note(364, "A4", NoteValue.Quarter, false));
            notes.Add(new Note(372, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(380, "F4", NoteValue.Half, false));

            notes.Add(new Note(396, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(404, "G4", NoteValue.Triplet, false));
            notes.Add(new Note(410, "G4", NoteValue.Sixteenth, true));
            notes.Add(new Note(412, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(420, "F4#", NoteValue.Triplet, false));
            notes.Add(new Note(426, "G4", NoteValue.Sixteenth, false));
            // A Dotted_Half spans 24 units, as the A4 at 492 leading to 516 shows. This one at 428
            // is followed at 456, which leaves 4 silent units.
            notes.Add(new Note(428, "A4", NoteValue.Dotted_Half, false));

            notes.Add(new Note(456, "A4", NoteValue.Eighth, false));
            // From 460, four A4# notes in a row carry the flags false, true, false, true. In this
            // list the flag sits only on a note that repeats the pitch just before it, and it
            // never sits on two neighbours in a row.
            notes.Add(new Note(460, "A4#", NoteValue.Dotted_Quarter, false));
            notes.Add(new Note(472, "A4#", NoteValue.Eighth, true));
            notes.Add(new Note(476, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(480, "A4#", NoteValue.Eighth, true));
            notes.Add(new Note(484, "C5", NoteValue.Eighth, false));
            notes.Add(new Note(488, "D5", NoteValue.Eighth, false));
            notes.Add(new Note(492, "A4", NoteValue.Dotted_Half, false));

            notes.Add(new Note(516, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(520, "A4", NoteValue.Eighth, false));
            notes.Add(new Note(524, "G4", NoteValue.Dotted_Quarter, false));
            notes.Add(new Note(536, "G4", NoteValue.Eighth, true));
            notes.Add(new Note(540, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(544, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(548, "A4", NoteValue.Eighth, false));
            notes.Add(new Note(552, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(556, "G4", NoteValue.Quarter, false));
            // The F4# eighth at 564 ends at 568, and nothing starts until 588, a gap of 20 units.
            notes.Add(new Note(564, "F4#", NoteValue.Eighth, false));

            // Each Half_Triplet here is followed 22 units later by the next note: 590 to 612, 654
            // to 676 and 846 to 868.
            notes.Add(new Note(588, "D5", NoteValue.Sixteenth, false));
            notes.Add(new Note(590, "D5", NoteValue.Half_Triplet, true));
            notes.Add(new Note(612, "D5", NoteValue.Sixteenth, false));

            notes.Add(new Note(614, "B4", NoteValue.Triplet, false));
            notes.Add(new Note(620, "G4", NoteValue.Sixteenth, false));
            notes.Add(new Note(622, "A4", NoteValue.Dotted_Half, false));
            notes.Add(new Note(652, "D5", NoteValue.Sixteenth, false));
            notes.Add(new Note(654, "D5", NoteValue.Half_Triplet, true));

            notes.Add(new Note(676, "D5", NoteValue.Sixteenth, false));
            notes.Add(new Note(678, "B4", NoteValue.Triplet, false));
            notes.Add(new Note(684, "G4", NoteValue.Sixteenth, false));
            // Each Whole_Quarter in this list is followed 24 units later, at 686 to 710 and at 814
            // to 838.
            notes.Add(new Note(686, "A4", NoteValue.Whole_Quarter, false));

            notes.Add(new Note(710, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(718, "G4", NoteValue.Half, false));

            notes.Add(new Note(742, "A4", NoteValue.Quarter, false));
            // The B4 half at 750 ends at 766, so the C5 at 782 follows 16 silent units.
            notes.Add(new Note(750, "B4", NoteValue.Half, false));

            notes.Add(new Note(782, "C5", NoteValue.Half, false));

            notes.Add(new Note(798, "D5", NoteValue.Quarter, false));
            notes.Add(new Note(806, "E5", NoteValue.Quarter, false));

            notes.Add(new Note(814, "A4", NoteValue.Whole_Quarter, false));
            notes.Add(new Note(838, "E5", NoteValue.Quarter, false));
            notes.Add(new Note(846, "D5", NoteValue.Half_Triplet, false));

            notes.Add(new Note(868, "B4", NoteValue.Sixteenth, false));
            notes.Add(new Note(870, "C5", NoteValue.Triplet, false));
            notes.Add(new Note(876, "A4", NoteValue.Sixteenth, false));
            // The list ends with this Whole at 878, the latest start time in the file.
            notes.Add(new Note(878, "G4", NoteValue.Whole, false));

			// Notes is assigned once, after every entry has been added.
			Notes = notes;
		}
	}
}
