/*
 * Builds the hand-written Russia melody. The constructor sets Name, builds a local list of Note
 * entries in rising start order, and assigns the list to Notes at the end. Blank lines split the
 * list into short groups, many of which pair a Triplet with a Sixteenth or join two Eighths. A few
 * notes end before the next begins, and only the start times record those silent units.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Russia : Song
	{
		public Russia()
		{
			Name = "Russia";

			var notes = new List<Note>();

			// An Eighth spans 4 units, so the C5 quarter starts at 4 and ends at 12.
			notes.Add(new Note(0, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(4, "C5", NoteValue.Quarter, false));

			// Each Triplet here is followed six units later by a Sixteenth, and together they fill
			// 8 units. Here 12 + 6 = 18 and 18 + 2 = 20.
			notes.Add(new Note(12, "G4", NoteValue.Triplet, false));
			notes.Add(new Note(18, "A4", NoteValue.Sixteenth, false));
			notes.Add(new Note(20, "B4", NoteValue.Quarter, false));
			notes.Add(new Note(28, "E4", NoteValue.Eighth, false));
			notes.Add(new Note(32, "E4", NoteValue.Eighth, true));
			notes.Add(new Note(36, "A4", NoteValue.Quarter, false));

			notes.Add(new Note(44, "G4", NoteValue.Triplet, false));
			notes.Add(new Note(50, "F4", NoteValue.Sixteenth, false));
			notes.Add(new Note(52, "G4", NoteValue.Quarter, false));

			notes.Add(new Note(60, "C4", NoteValue.Eighth, false));
			notes.Add(new Note(64, "C4", NoteValue.Eighth, true));
			notes.Add(new Note(68, "D4", NoteValue.Quarter, false));

			// This Triplet carries the flag because it repeats the D4 at 68. In this list the flag
			// appears only on a note with the same pitch as the note before it.
			notes.Add(new Note(76, "D4", NoteValue.Triplet, true));
			notes.Add(new Note(82, "E4", NoteValue.Sixteenth, false));
			notes.Add(new Note(84, "F4", NoteValue.Quarter, false));


			notes.Add(new Note(92, "F4", NoteValue.Triplet, true));
			notes.Add(new Note(98, "G4", NoteValue.Sixteenth, false));

			notes.Add(new Note(100, "A4", NoteValue.Quarter, false));

			notes.Add(new Note(108, "B4", NoteValue.Eighth, false));
			notes.Add(new Note(112, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(116, "D5", NoteValue.Dotted_Quarter, false));

			notes.Add(new Note(128, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(132, "E5", NoteValue.Quarter, false));

			notes.Add(new Note(140, "D5", NoteValue.Triplet, false));
			notes.Add(new Note(146, "C5", NoteValue.Sixteenth, false));
			notes.Add(new Note(148, "D5", NoteValue.Quarter, false));

			notes.Add(new Note(156, "B4", NoteValue.Eighth, false));
			notes.Add(new Note(160, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(164, "C5", NoteValue.Quarter, false));

			notes.Add(new Note(172, "B4", NoteValue.Triplet, false));
			notes.Add(new Note(178, "A4", NoteValue.Sixteenth, false));
			notes.Add(new Note(180, "B4", NoteValue.Quarter, false));

			notes.Add(new Note(188, "E4", NoteValue.Eighth, false));
			notes.Add(new Note(192, "E4", NoteValue.Eighth, true));
			notes.Add(new Note(196, "A4", NoteValue.Quarter, false));

			notes.Add(new Note(204, "G4", NoteValue.Triplet, false));
			notes.Add(new Note(210, "F4", NoteValue.Sixteenth, false));
			notes.Add(new Note(212, "G4", NoteValue.Quarter, false));

			// In the C4 pair at 220 and 226, the second note carries the flag as the repeat. The
			// line then jumps up to C5 at 228.
			notes.Add(new Note(220, "C4", NoteValue.Triplet, false));
			notes.Add(new Note(226, "C4", NoteValue.Sixteenth, true));
			notes.Add(new Note(228, "C5", NoteValue.Quarter, false));

			notes.Add(new Note(236, "B4", NoteValue.Triplet, false));
			notes.Add(new Note(242, "A4", NoteValue.Sixteenth, false));
			// The G4 quarter at 244 ends at 252, and the E5 half does not start until 260, leaving
			// 8 silent units.
			notes.Add(new Note(244, "G4", NoteValue.Quarter, false));

			notes.Add(new Note(260, "E5", NoteValue.Half, false));

			notes.Add(new Note(276, "D5", NoteValue.Eighth, false));
			notes.Add(new Note(280, "C5", NoteValue.Eighth, false));

			notes.Add(new Note(284, "B4", NoteValue.Eighth, false));
			notes.Add(new Note(288, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(292, "D5", NoteValue.Dotted_Quarter, false));

			notes.Add(new Note(304, "G4", NoteValue.Eighth, false));
			// This G4 quarter at 308 ends at 316, and the C5 half waits until 324.
			notes.Add(new Note(308, "G4", NoteValue.Quarter, true));

			notes.Add(new Note(324, "C5", NoteValue.Half, false));

			notes.Add(new Note(340, "B4", NoteValue.Eighth, false));
			notes.Add(new Note(344, "A4", NoteValue.Eighth, false));
			notes.Add(new Note(348, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(352, "A4", NoteValue.Eighth, false));
			notes.Add(new Note(356, "B4", NoteValue.Dotted_Quarter, false));

			notes.Add(new Note(368, "E4", NoteValue.Eighth, false));
			// As at 308, the E4 quarter at 372 ends at 380, and the next note starts at 388.
			notes.Add(new Note(372, "E4", NoteValue.Quarter, true));

			notes.Add(new Note(388, "C5", NoteValue.Quarter, false));

			notes.Add(new Note(396, "A4", NoteValue.Triplet, false));
			notes.Add(new Note(402, "B4", NoteValue.Sixteenth, false));
			notes.Add(new Note(404, "C5", NoteValue.Quarter, false));

			notes.Add(new Note(412, "A4", NoteValue.Triplet, false));
			notes.Add(new Note(418, "B4", NoteValue.Sixteenth, false));
			notes.Add(new Note(420, "C5", NoteValue.Quarter, false));

			notes.Add(new Note(428, "A4", NoteValue.Eighth, false));
			notes.Add(new Note(432, "C5", NoteValue.Eighth, false));
			// The Half at 436 ends at 452, where the repeat F5 starts.
			notes.Add(new Note(436, "F5", NoteValue.Half, false));

			notes.Add(new Note(452, "F5", NoteValue.Half, true));

			notes.Add(new Note(468, "E5", NoteValue.Eighth, false));
			notes.Add(new Note(472, "D5", NoteValue.Eighth, false));
			notes.Add(new Note(476, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(480, "D5", NoteValue.Eighth, false));
			notes.Add(new Note(484, "E5", NoteValue.Dotted_Quarter, false));

			notes.Add(new Note(496, "C5", NoteValue.Eighth, false));
			// This C5 half is flagged because it repeats the C5 eighth at 496. It ends at 500 + 16
			// = 516, where the D5 half starts.
			notes.Add(new Note(500, "C5", NoteValue.Half, true));

			notes.Add(new Note(516, "D5", NoteValue.Half, false));

			notes.Add(new Note(532, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(536, "B4", NoteValue.Eighth, false));
			notes.Add(new Note(540, "A4", NoteValue.Eighth, false));
			notes.Add(new Note(544, "B4", NoteValue.Eighth, false));
			notes.Add(new Note(548, "C5", NoteValue.Dotted_Quarter, false));

			notes.Add(new Note(560, "A4", NoteValue.Eighth, false));
			notes.Add(new Note(564, "A4", NoteValue.Half, true));

			notes.Add(new Note(580, "C5", NoteValue.Quarter, false));

			notes.Add(new Note(588, "B4", NoteValue.Triplet, false));
			notes.Add(new Note(594, "A4", NoteValue.Sixteenth, false));
			notes.Add(new Note(596, "G4", NoteValue.Quarter, false));

			notes.Add(new Note(604, "C4", NoteValue.Triplet, false));
			notes.Add(new Note(610, "C4", NoteValue.Sixteenth, true));

			notes.Add(new Note(612, "G4", NoteValue.Half, false));

			notes.Add(new Note(628, "A4", NoteValue.Quarter, false));
			notes.Add(new Note(636, "B4", NoteValue.Quarter, false));

			notes.Add(new Note(644, "C5", NoteValue.Whole_Quarter, false));

			// Notes takes the completed list in one assignment.
			Notes = notes;
		}
	}
}
