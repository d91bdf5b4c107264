/*
 * Builds a hand-written melody for the European Union entry. The constructor sets Name first,
 * fills a local list with Note entries in rising start order, and assigns that list to Notes at
 * the end. Every note is a quarter or a half, and each starts 8 or 16 units after the one before
 * it. So the list runs without gaps from 0 to the half at 496.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Anthems
{
	public class EuropeanUnion : Song
	{
        public EuropeanUnion() {
			Name = "European Union";
			// Each Note takes a start time, a pitch name, a NoteValue and a flag. The start times
			// show that a Quarter spans 8 units and a Half spans 16.
			var notes = new List<Note>();

			// The flag is true only on a note that repeats the pitch just before it, such as the
			// E4 at 8 after the E4 at 0. Keep to that pattern when adding a repeated note so the
			// list stays consistent.
			notes.Add(new Note(0, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(8, "E4", NoteValue.Quarter, true));
            notes.Add(new Note(16, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(24, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(32, "G4", NoteValue.Quarter, true));
            notes.Add(new Note(40, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(48, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(56, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(64, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(72, "C4", NoteValue.Quarter, true));
            notes.Add(new Note(80, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(88, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(96, "E4", NoteValue.Quarter, true));
            notes.Add(new Note(104, "D4", NoteValue.Quarter, false));
            // The D4 half at 112 spans 16 units, so the next phrase starts at 128. The first ten
            // notes of that phrase match the first ten above, shifted by 128.
            notes.Add(new Note(112, "D4", NoteValue.Half, true));
            notes.Add(new Note(128, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(136, "E4", NoteValue.Quarter, true));
            notes.Add(new Note(144, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(152, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(160, "G4", NoteValue.Quarter, true));
            notes.Add(new Note(168, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(176, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(184, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(192, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(200, "C4", NoteValue.Quarter, true));
            notes.Add(new Note(208, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(216, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(224, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(232, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(240, "C4", NoteValue.Half, true));
            // From 256 the line mostly moves by step, and only the D4 at 264 carries the flag
            // until 392.
            notes.Add(new Note(256, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(264, "D4", NoteValue.Quarter, true));
            notes.Add(new Note(272, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(280, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(288, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(296, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(304, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(312, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(320, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(328, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(336, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(344, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(352, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(360, "D4", NoteValue.Quarter, false));
            // This half ends at 384. From there to 496 the entries repeat the ones from 128 to 240
            // note for note, shifted by 256.
            notes.Add(new Note(368, "G4", NoteValue.Half, false));
            notes.Add(new Note(384, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(392, "E4", NoteValue.Quarter, true));
            notes.Add(new Note(400, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(408, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(416, "G4", NoteValue.Quarter, true));
            notes.Add(new Note(424, "F4", NoteValue.Quarter, false));
            notes.Add(new Note(432, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(440, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(448, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(456, "C4", NoteValue.Quarter, true));
            notes.Add(new Note(464, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(472, "E4", NoteValue.Quarter, false));
            notes.Add(new Note(480, "D4", NoteValue.Quarter, false));
            notes.Add(new Note(488, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(496, "C4", NoteValue.Half, true));

            // Notes takes the finished list in one assignment at the end of the constructor.
            Notes = notes;
		}
	}
}
