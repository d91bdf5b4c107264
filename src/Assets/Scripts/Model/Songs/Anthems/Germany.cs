/*
 * Builds the hand-written Germany melody. The constructor names the song, fills a local list with
 * Note entries in rising start order, and assigns the list to Notes at the end. There are no
 * silences: each note begins exactly where the one before ends. For example, the Dotted_Quarter at
 * 0 spans 12 units, up to the Eighth at 12. Two blocks are exact copies of earlier blocks, moved
 * 128 units later.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Germany : Song
	{
		public Germany()
		{
			Name = "Germany";

			var notes = new List<Note>();

			// Each entry gives a start time, a pitch name, a NoteValue and a flag. A sharp is
			// written after the octave, as in D4#. The flag stays false here except on repeated
			// pitches.
			notes.Add(new Note(0, "D4#", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(12, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(16, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(24, "F4", NoteValue.Quarter, false));
			notes.Add(new Note(32, "G4#", NoteValue.Quarter, false));
			notes.Add(new Note(40, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(48, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(52, "D4", NoteValue.Eighth, false));
			notes.Add(new Note(56, "D4#", NoteValue.Quarter, false));
			notes.Add(new Note(64, "C5", NoteValue.Quarter, false));
			notes.Add(new Note(72, "A4#", NoteValue.Quarter, false));
			notes.Add(new Note(80, "G4#", NoteValue.Quarter, false));
			notes.Add(new Note(88, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(96, "F4", NoteValue.Quarter, false));
			notes.Add(new Note(104, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(108, "D4#", NoteValue.Eighth, false));
			notes.Add(new Note(112, "A4#", NoteValue.Half, false));

			// The seventeen entries from 128 to 240 copy the seventeen above, with every start
			// time raised by 128. Keeping the two blocks identical means editing both.
			notes.Add(new Note(128, "D4#", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(140, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(144, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(152, "F4", NoteValue.Quarter, false));
			notes.Add(new Note(160, "G4#", NoteValue.Quarter, false));
			notes.Add(new Note(168, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(176, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(180, "D4", NoteValue.Eighth, false));
			notes.Add(new Note(184, "D4#", NoteValue.Quarter, false));
			notes.Add(new Note(192, "C5", NoteValue.Quarter, false));
			notes.Add(new Note(200, "A4#", NoteValue.Quarter, false));
			notes.Add(new Note(208, "G4#", NoteValue.Quarter, false));
			notes.Add(new Note(216, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(224, "F4", NoteValue.Quarter, false));
			notes.Add(new Note(232, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(236, "D4#", NoteValue.Eighth, false));
			notes.Add(new Note(240, "A4#", NoteValue.Half, false));

			notes.Add(new Note(256, "F4", NoteValue.Quarter, false));
			notes.Add(new Note(264, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(272, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(276, "D4", NoteValue.Eighth, false));
			notes.Add(new Note(280, "A3#", NoteValue.Quarter, false));
			notes.Add(new Note(288, "G4#", NoteValue.Quarter, false));
			notes.Add(new Note(296, "G4", NoteValue.Quarter, false));
			notes.Add(new Note(304, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(308, "D4", NoteValue.Eighth, false));
			notes.Add(new Note(312, "A3#", NoteValue.Quarter, false));
			notes.Add(new Note(320, "A4#", NoteValue.Quarter, false));
			notes.Add(new Note(328, "G4#", NoteValue.Quarter, false));

			// This phrase sets the flag on the second note of each repeated pair: G4 at 348, A4 at
			// 360 and A4# at 368.
			notes.Add(new Note(336, "G4", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(348, "G4", NoteValue.Eighth, true));
			notes.Add(new Note(352, "A4", NoteValue.Quarter, false));
			notes.Add(new Note(360, "A4", NoteValue.Eighth, true));
			notes.Add(new Note(364, "A4#", NoteValue.Eighth, false));
			notes.Add(new Note(368, "A4#", NoteValue.Half, true));

			// The block from 384 to 496 is repeated below, starting at 512, again 128 units later.
			notes.Add(new Note(384, "D5#", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(396, "D5", NoteValue.Eighth, false));
			notes.Add(new Note(400, "D5", NoteValue.Eighth, true));
			notes.Add(new Note(404, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(408, "A4#", NoteValue.Quarter, false));
			notes.Add(new Note(416, "C5", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(428, "A4#", NoteValue.Eighth, false));
			notes.Add(new Note(432, "A4#", NoteValue.Eighth, true));
			notes.Add(new Note(436, "G4#", NoteValue.Eighth, false));
			notes.Add(new Note(440, "G4", NoteValue.Quarter, false));

			notes.Add(new Note(448, "F4", NoteValue.Dotted_Quarter, false));
			// Two Sixteenths of 2 units each fill the 4 units from 460 to 464, the same span as
			// one Eighth.
			notes.Add(new Note(460, "G4", NoteValue.Sixteenth, false));
			notes.Add(new Note(462, "G4#", NoteValue.Sixteenth, false));
			notes.Add(new Note(464, "A4#", NoteValue.Eighth, false));
			notes.Add(new Note(468, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(472, "G4#", NoteValue.Eighth, false));
			notes.Add(new Note(476, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(480, "D4#", NoteValue.Quarter, false));
			notes.Add(new Note(488, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(492, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(496, "D4#", NoteValue.Half, false));

			// This block copies the one starting at 384, with each start time plus 128. So 384 +
			// 128 = 512, and the final D4# half moves from 496 to 624.
			notes.Add(new Note(512, "D5#", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(524, "D5", NoteValue.Eighth, false));
			notes.Add(new Note(528, "D5", NoteValue.Eighth, true));
			notes.Add(new Note(532, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(536, "A4#", NoteValue.Quarter, false));
			notes.Add(new Note(544, "C5", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(556, "A4#", NoteValue.Eighth, false));
			notes.Add(new Note(560, "A4#", NoteValue.Eighth, true));
			notes.Add(new Note(564, "G4#", NoteValue.Eighth, false));
			notes.Add(new Note(568, "G4", NoteValue.Quarter, false));

			notes.Add(new Note(576, "F4", NoteValue.Dotted_Quarter, false));
			notes.Add(new Note(588, "G4", NoteValue.Sixteenth, false));
			notes.Add(new Note(590, "G4#", NoteValue.Sixteenth, false));
			notes.Add(new Note(592, "A4#", NoteValue.Eighth, false));
			notes.Add(new Note(596, "C5", NoteValue.Eighth, false));
			notes.Add(new Note(600, "G4#", NoteValue.Eighth, false));
			notes.Add(new Note(604, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(608, "D4#", NoteValue.Quarter, false));
			notes.Add(new Note(616, "G4", NoteValue.Eighth, false));
			notes.Add(new Note(620, "F4", NoteValue.Eighth, false));
			notes.Add(new Note(624, "D4#", NoteValue.Half, false));

			// The list is complete before this single assignment. The last half at 624 ends at
			// 640.
			Notes = notes;
		}
	}
}
