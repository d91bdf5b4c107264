/*
 * Builds a fixed melody in code and assigns it, along with the display Name, to the Song members.
 * Each Note gets a start position, a pitch string, a duration and a boolean. A pitch is written as
 * a letter, then an octave, then an optional "#", so "A4#" is A-sharp in octave 4. All starts are
 * listed in ascending order. The gaps between consecutive starts show the scale: a note after an
 * Eighth starts 4 positions later, after a Quarter 8 later, and after a Sixteenth 2 later.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Queen
{
    public class BohemianRhapsody : Song
    {
        public BohemianRhapsody()
        {
            // Name and Notes are not declared in this class, so they belong to Song or one of its
            // bases.
            Name = "Queen - Bohemian Rhapsody";
            var notes = new List<Note>();
            // The five-note phrase at 0 to 20 repeats unchanged at 32 to 52, so moving that phrase
            // means shifting all ten starts by the same amount.
            notes.Add(new Note(0, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(4, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(8, "D5", NoteValue.Eighth, false));
            notes.Add(new Note(12, "G5", NoteValue.Quarter, false));
            notes.Add(new Note(20, "F5", NoteValue.Quarter, false));
            notes.Add(new Note(32, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(36, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(40, "D5", NoteValue.Eighth, false));
            notes.Add(new Note(44, "G5", NoteValue.Quarter, false));
            notes.Add(new Note(52, "F5", NoteValue.Quarter, false));
            notes.Add(new Note(60, "D4", NoteValue.Eighth, false));
            // A summed duration covers its parts: Quarter plus Eighth spans 12 positions under
            // this spacing, so the next note starts at 64 + 12 = 76.
            notes.Add(new Note(64, "D4", NoteValue.Quarter + NoteValue.Eighth, true));
            notes.Add(new Note(76, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(84, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(88, "A3#", NoteValue.Eighth, false));
            notes.Add(new Note(92, "C4", NoteValue.Eighth, false));
            notes.Add(new Note(96, "D4", NoteValue.Eighth, false));
            notes.Add(new Note(100, "D4", NoteValue.Quarter, true));
            notes.Add(new Note(108, "A4", NoteValue.Quarter, false));
            notes.Add(new Note(116, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(120, "C4", NoteValue.Sixteenth, false));
            notes.Add(new Note(122, "D4", NoteValue.Sixteenth, false));
            notes.Add(new Note(124, "D4#", NoteValue.Eighth, false));
            notes.Add(new Note(128, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(132, "D4#", NoteValue.Eighth, false));
            notes.Add(new Note(136, "D4", NoteValue.Eighth, false));
            notes.Add(new Note(140, "C4", NoteValue.Quarter, false));
            notes.Add(new Note(148, "C4", NoteValue.Eighth, true));
            notes.Add(new Note(152, "D4", NoteValue.Eighth, false));
            notes.Add(new Note(156, "D4#", NoteValue.Eighth, false));
            notes.Add(new Note(160, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(164, "D4#", NoteValue.Eighth, false));
            notes.Add(new Note(168, "D4", NoteValue.Eighth, false));
            notes.Add(new Note(172, "C4", NoteValue.Quarter, false));
            // The Quarter at 172 ends at 180, so this start at 186 leaves a 6-position rest; rests
            // exist only as gaps between starts.
            notes.Add(new Note(186, "D4", NoteValue.Eighth, false));
            notes.Add(new Note(190, "D4", NoteValue.Quarter + NoteValue.Eighth, true));
            notes.Add(new Note(202, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(210, "F4", NoteValue.Eighth, false));
            // Two Sixteenths at 214 and 216 take 2 positions each before the Eighth at 218.
            notes.Add(new Note(214, "D4", NoteValue.Sixteenth, false));
            notes.Add(new Note(216, "F4", NoteValue.Sixteenth, false));
            notes.Add(new Note(218, "A4", NoteValue.Eighth, false));
            notes.Add(new Note(222, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(226, "G4", NoteValue.Quarter, true));
            notes.Add(new Note(234, "A4", NoteValue.Quarter, false));
            notes.Add(new Note(242, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(246, "G4", NoteValue.Eighth, true));
            notes.Add(new Note(250, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(254, "A4#", NoteValue.Eighth, true));
            notes.Add(new Note(258, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(262, "A4#", NoteValue.Eighth, true));
            notes.Add(new Note(266, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(270, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(274, "D4#", NoteValue.Eighth, false));
            notes.Add(new Note(278, "D4", NoteValue.Eighth, false));
            // Three summed Quarters span 24 positions: 282 + 24 = 306, which leaves an 8-position
            // gap before the next start at 314.
            notes.Add(new Note(282, "C4", NoteValue.Quarter + NoteValue.Quarter + NoteValue.Quarter, false));
            notes.Add(new Note(314, "G4", NoteValue.Eighth, false));
            // Quarter + Quarter + Eighth is 20 positions, so 318 + 20 = 338 lands exactly on the
            // next start.
            notes.Add(new Note(318, "G4", NoteValue.Quarter + NoteValue.Quarter + NoteValue.Eighth, true));
            notes.Add(new Note(338, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(342, "G4", NoteValue.Sixteenth, false));
            notes.Add(new Note(344, "G4#", NoteValue.Sixteenth, false));
            notes.Add(new Note(346, "G4", NoteValue.Quarter + NoteValue.Quarter + NoteValue.Quarter, false));
            notes.Add(new Note(370, "G4", NoteValue.Sixteenth, true));
            notes.Add(new Note(372, "G4", NoteValue.Sixteenth, false));
            notes.Add(new Note(374, "G4#", NoteValue.Eighth, false));
            notes.Add(new Note(378, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(382, "G4", NoteValue.Eighth, true));
            notes.Add(new Note(386, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(390, "F4", NoteValue.Quarter + NoteValue.Eighth, true));
            notes.Add(new Note(402, "A3#", NoteValue.Eighth, false));
            notes.Add(new Note(406, "A3#", NoteValue.Eighth, true));
            notes.Add(new Note(410, "F4", NoteValue.Eighth, false));
            notes.Add(new Note(414, "F4", NoteValue.Eighth, true));
            notes.Add(new Note(418, "G4", NoteValue.Eighth, false));
            notes.Add(new Note(422, "G4", NoteValue.Eighth, true));
            notes.Add(new Note(426, "G4#", NoteValue.Eighth, false));
            notes.Add(new Note(430, "G4#", NoteValue.Eighth, true));
            notes.Add(new Note(434, "A4#", NoteValue.Eighth, false));
            notes.Add(new Note(438, "G4#", NoteValue.Eighth, false));
            notes.Add(new Note(442, "G4", NoteValue.Quarter, false));
            notes.Add(new Note(450, "F4", NoteValue.Sixteenth, false));
            notes.Add(new Note(452, "G4", NoteValue.Sixteenth, false));
            // Each Quarter + Eighth here (at 454 and 470) follows two Sixteenths, and 454 + 12 =
            // 466 is where the next pair of Sixteenths begins.
            notes.Add(new Note(454, "A4#", NoteValue.Quarter + NoteValue.Eighth, false));
            notes.Add(new Note(466, "F4", NoteValue.Sixteenth, false));
            notes.Add(new Note(468, "G4", NoteValue.Sixteenth, false));
            notes.Add(new Note(470, "D4#", NoteValue.Quarter + NoteValue.Eighth, false));
            notes.Add(new Note(482, "A3#", NoteValue.Sixteenth, false));
            notes.Add(new Note(484, "A3#", NoteValue.Sixteenth, true));
            notes.Add(new Note(486, "B3", NoteValue.Eighth, false));
            notes.Add(new Note(490, "C4#", NoteValue.Eighth, false));
            notes.Add(new Note(494, "B3", NoteValue.Eighth, false));
            notes.Add(new Note(498, "C4#", NoteValue.Eighth, false));
            notes.Add(new Note(502, "B3", NoteValue.Eighth, false));
            // The last note starts at 506 and spans 20 positions, so the melody ends at 526.
            notes.Add(new Note(506, "A3#", NoteValue.Quarter + NoteValue.Quarter + NoteValue.Eighth, false));
            // The list is assigned only after every entry has been added.
            Notes = notes;
        }
    }
}
