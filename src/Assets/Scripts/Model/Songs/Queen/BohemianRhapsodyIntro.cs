/*
 * Builds the intro melody as a hard-coded list of Note entries and hands it to the Song's Notes.
 * Each entry has a start position, a pitch string, a duration and a boolean. Starts run in
 * ascending order and follow the same spacing as the other hand-written melodies: an Eighth
 * advances 4 positions and a Quarter 8. The first note starts at 4 rather than 0, which leaves an
 * opening gap of 4 positions.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Queen
{
    public class BohemianRhapsodyIntro : Song
    {
        public BohemianRhapsodyIntro()
        {
            Name = "Queen - Bohemian Rhapsody (Intro)";
            var notes = new List<Note>();

            notes.Add(new Note(4, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(8, "A4#", NoteValue.Eighth, true));

            notes.Add(new Note(12, "A4#", NoteValue.Eighth, false));

            // A4# at 16 lasts a Quarter, so the entry at 24 follows directly; from 36 to 52, A4#
            // repeats five times in Eighths.
            notes.Add(new Note(16, "A4#", NoteValue.Quarter, true));

            notes.Add(new Note(24, "A4#", NoteValue.Quarter, false));

            notes.Add(new Note(36, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(40, "A4#", NoteValue.Eighth, true));

            notes.Add(new Note(44, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(48, "A4#", NoteValue.Eighth, true));

            notes.Add(new Note(52, "A4#", NoteValue.Eighth, false));

            // G4 at 56 spans 8 positions to 64, leaving a 4-position rest before 68.
            notes.Add(new Note(56, "G4", NoteValue.Quarter, false));

            notes.Add(new Note(68, "A4", NoteValue.Eighth, false));

            notes.Add(new Note(72, "A4", NoteValue.Eighth, true));

            notes.Add(new Note(76, "A4", NoteValue.Eighth, false));

            notes.Add(new Note(80, "A4#", NoteValue.Quarter, false));

            notes.Add(new Note(88, "A4", NoteValue.Quarter, false));

            notes.Add(new Note(96, "F4", NoteValue.Eighth, false));

            notes.Add(new Note(100, "F4", NoteValue.Eighth, true));

            notes.Add(new Note(104, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(108, "A4#", NoteValue.Eighth, true));

            notes.Add(new Note(112, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(116, "A4#", NoteValue.Eighth, true));

            notes.Add(new Note(120, "A4", NoteValue.Eighth, false));

            // Quarter plus Sixteenth is 10 positions: 124 + 10 = 134, which is where the next D4
            // starts.
            notes.Add(new Note(124, "F4", NoteValue.Quarter + NoteValue.Sixteenth, false));

            notes.Add(new Note(134, "D4", NoteValue.Eighth, false));

            notes.Add(new Note(138, "D4", NoteValue.Eighth, true));

            notes.Add(new Note(142, "D4", NoteValue.Eighth, false));

            // Two summed Quarters span 16 positions, so 146 + 16 = 162 gives the next start.
            notes.Add(new Note(146, "D4", NoteValue.Quarter + NoteValue.Quarter, true));

            notes.Add(new Note(162, "D4", NoteValue.Eighth, false));

            // The Eighth at 162 ends at 166, so this start at 170 follows a 4-position rest.
            notes.Add(new Note(170, "D4", NoteValue.Eighth, true));

            notes.Add(new Note(174, "D4", NoteValue.Eighth, false));

            notes.Add(new Note(178, "D4#", NoteValue.Eighth, false));

            notes.Add(new Note(182, "F4", NoteValue.Quarter + NoteValue.Sixteenth, false));

            notes.Add(new Note(192, "A3#", NoteValue.Quarter, false));

            // The Whole at 200 is followed 36 positions later by the next start at 236.
            notes.Add(new Note(200, "G4", NoteValue.Whole, false));

            notes.Add(new Note(236, "G4", NoteValue.Eighth, true));

            notes.Add(new Note(240, "G4", NoteValue.Eighth, false));

            notes.Add(new Note(244, "G4", NoteValue.Eighth, true));

            notes.Add(new Note(248, "G4", NoteValue.Quarter, false));

            notes.Add(new Note(256, "G4", NoteValue.Quarter, true));

            notes.Add(new Note(268, "F4", NoteValue.Eighth, false));

            notes.Add(new Note(272, "F4", NoteValue.Eighth, true));

            notes.Add(new Note(276, "G4", NoteValue.Eighth, false));

            notes.Add(new Note(280, "F4", NoteValue.Eighth, false));

            notes.Add(new Note(284, "D4#", NoteValue.Eighth, false));

            notes.Add(new Note(288, "C4", NoteValue.Eighth, false));

            notes.Add(new Note(292, "G4", NoteValue.Eighth, false));

            notes.Add(new Note(296, "A4", NoteValue.Eighth, false));

            notes.Add(new Note(300, "A4#", NoteValue.Eighth, false));

            notes.Add(new Note(304, "B4", NoteValue.Eighth, false));

            notes.Add(new Note(308, "B4", NoteValue.Eighth, true));

            // The Quarter at 312 ends at 320, two positions before the next start at 322.
            notes.Add(new Note(312, "A4#", NoteValue.Quarter, false));

            notes.Add(new Note(322, "A4", NoteValue.Eighth, false));

            notes.Add(new Note(326, "A4", NoteValue.Eighth, true));

            notes.Add(new Note(330, "A4#", NoteValue.Quarter, false));

            notes.Add(new Note(338, "B4", NoteValue.Eighth, false));

            notes.Add(new Note(342, "B4", NoteValue.Eighth, true));

            notes.Add(new Note(346, "A4#", NoteValue.Quarter, false));

            notes.Add(new Note(354, "A4", NoteValue.Eighth, false));

            notes.Add(new Note(358, "A4", NoteValue.Eighth, true));

            notes.Add(new Note(362, "A4#", NoteValue.Quarter, false));

            notes.Add(new Note(370, "G4", NoteValue.Eighth, false));

            notes.Add(new Note(374, "G4", NoteValue.Eighth, true));

            notes.Add(new Note(378, "G4", NoteValue.Eighth, false));

            notes.Add(new Note(382, "G4", NoteValue.Eighth, true));

            notes.Add(new Note(386, "F4", NoteValue.Quarter, false));

            notes.Add(new Note(394, "A4#", NoteValue.Quarter, false));

            notes.Add(new Note(402, "E4", NoteValue.Eighth, false));

            notes.Add(new Note(406, "E4", NoteValue.Eighth, true));

            notes.Add(new Note(410, "E4", NoteValue.Eighth, false));

            notes.Add(new Note(414, "E4", NoteValue.Eighth, true));

            notes.Add(new Note(418, "F4", NoteValue.Quarter, false));

            notes.Add(new Note(426, "F3", NoteValue.Eighth, false));
            
            notes.Add(new Note(430, "A3", NoteValue.Eighth, false));
            
            // Three Quarters span 24 positions: 434 + 24 = 458, the next start.
            notes.Add(new Note(434, "A4", NoteValue.Quarter + NoteValue.Quarter + NoteValue.Quarter, false));

            notes.Add(new Note(458, "A3", NoteValue.Eighth, false));

            notes.Add(new Note(462, "A3#", NoteValue.Eighth, false));

            // The final Whole at 466 closes the list; no entry follows it.
            notes.Add(new Note(466, "A3#", NoteValue.Whole, true));

            // The list becomes the song's Notes only once all entries have been added.
            Notes = notes;
        }
    }
}
