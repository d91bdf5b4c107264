/*
 * Builds the United States entry as a Song from a display name, one search tag and a 101-note
 * melody entered by hand. Notes are in start order and packed without gaps. With a quarter at 8
 * units, an eighth at 4, a dotted quarter at 12 and a half at 16, each start equals the previous
 * start plus that note's length. The melody ends with the half note at 752, which stops at 768.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Model.Songs.Anthems
{
    public class USA : Song
    {
        /// <summary>
        /// Everything is assigned in the constructor, so each new USA instance builds its own fresh
        /// lists.
        /// </summary>
        public USA()
        {
            // Name holds the full country name, while the short form appears only among the
            // SearchTags.
            Name = "United States Of America";
            // A single tag is held here; further aliases can be added to this list.
            SearchTags = new List<string>
            {
                "USA"
            };
            // The trailing numbers on some entries count list positions from 1, so inserting or
            // deleting a note puts every later count out of step. Units 192 to 384 repeat units 0
            // to 192 pitch for pitch and length for length, shifted by 192, and a change to one
            // passage breaks that match unless it is made in both. Sharps follow the octave, as in
            // A3# or D5#. The fourth argument is true only where the pitch equals the note before,
            // as with A4# at 160 after A4# at 152. Some such repeats pass false or omit it.
            Notes = new List<Note>
        {
            new Note(0, "F4", NoteValue.Eighth),	//1
            new Note(4, "D4", NoteValue.Eighth),
            new Note(8, "A3#", NoteValue.Quarter),
            new Note(16, "D4", NoteValue.Quarter),
            new Note(24, "F4", NoteValue.Quarter),
            new Note(32, "A4#", NoteValue.Half, false),
            new Note(48, "D5", NoteValue.Eighth),  //7
            new Note(52, "C5", NoteValue.Eighth), //8
            new Note(56, "A4#", NoteValue.Quarter),
            new Note(64, "D4", NoteValue.Quarter),
            new Note(72, "E4", NoteValue.Quarter),
            new Note(80, "F4", NoteValue.Half),
            new Note(96, "F4", NoteValue.Eighth, true), //13
            new Note(100, "F4", NoteValue.Eighth, false), //14
            new Note(104, "D5", NoteValue.Quarter),
            new Note(112, "C5", NoteValue.Quarter),
            new Note(120, "A4#", NoteValue.Quarter),
            new Note(128, "A4", NoteValue.Half, false),
            new Note(144, "G4", NoteValue.Eighth),		//19
            new Note(148, "A4", NoteValue.Eighth),
            new Note(152, "A4#", NoteValue.Quarter),
            new Note(160, "A4#", NoteValue.Quarter, true),
            new Note(168, "F4", NoteValue.Quarter),
            new Note(176, "D4", NoteValue.Quarter),
            new Note(184, "A3#", NoteValue.Quarter),
            new Note(192, "F4", NoteValue.Eighth),	//26
            new Note(196, "D4", NoteValue.Eighth),
            new Note(200, "A3#", NoteValue.Quarter),
            new Note(208, "D4", NoteValue.Quarter),
            new Note(216, "F4", NoteValue.Quarter),
            new Note(224, "A4#", NoteValue.Half, false),
            new Note(240, "D5", NoteValue.Eighth), //32
            new Note(244, "C5", NoteValue.Eighth),
            new Note(248, "A4#", NoteValue.Quarter),
            new Note(256, "D4", NoteValue.Quarter),
            new Note(264, "E4", NoteValue.Quarter),
            new Note(272, "F4", NoteValue.Half),
            new Note(288, "F4", NoteValue.Eighth, true), //38
            new Note(292, "F4", NoteValue.Eighth, false), //39
            new Note(296, "D5", NoteValue.Quarter),
            new Note(304, "C5", NoteValue.Quarter),
            new Note(312, "A4#", NoteValue.Quarter),
            new Note(320, "A4", NoteValue.Half),
            new Note(336, "G4", NoteValue.Eighth), // 44
            new Note(340, "A4", NoteValue.Eighth),
            new Note(344, "A4#", NoteValue.Quarter),
            new Note(352, "A4#", NoteValue.Quarter, true),
            new Note(360, "F4", NoteValue.Quarter),
            new Note(368, "D4", NoteValue.Quarter),
            new Note(376, "A3#", NoteValue.Quarter),
            new Note(384, "D5", NoteValue.Eighth),	//51
            new Note(388, "D5", NoteValue.Eighth, true),
            new Note(392, "D5", NoteValue.Quarter),
            new Note(400, "D5#", NoteValue.Quarter),
            new Note(408, "F5", NoteValue.Quarter),
            new Note(416, "F5", NoteValue.Half, true),
            new Note(432, "D5#", NoteValue.Eighth),  //57
            new Note(436, "D5", NoteValue.Eighth),
            new Note(440, "C5", NoteValue.Quarter),
            new Note(448, "D5", NoteValue.Quarter),
            new Note(456, "D5#", NoteValue.Quarter),
            new Note(464, "D5#", NoteValue.Half, true),
            new Note(480, "D5#", NoteValue.Quarter),  //63
            new Note(488, "D5", NoteValue.Quarter),
            new Note(496, "C5", NoteValue.Quarter),
            new Note(504, "A4#", NoteValue.Quarter),
            new Note(512, "A4", NoteValue.Half),
            new Note(528, "G4", NoteValue.Eighth),		//68
            new Note(532, "A4", NoteValue.Eighth),
            new Note(536, "A4#", NoteValue.Quarter),
            new Note(544, "D4", NoteValue.Quarter),
            new Note(552, "E4", NoteValue.Quarter),
            new Note(560, "F4", NoteValue.Half),
            new Note(576, "F4", NoteValue.Quarter, true),
            new Note(584, "A4#", NoteValue.Quarter),
            new Note(592, "A4#", NoteValue.Quarter, true),
            new Note(600, "A4#", NoteValue.Eighth),	//77
            new Note(604, "A4", NoteValue.Eighth),
            new Note(608, "G4", NoteValue.Quarter),
            new Note(616, "G4", NoteValue.Quarter, true),
            new Note(624, "G4", NoteValue.Quarter),
            new Note(632, "C5", NoteValue.Quarter),
            new Note(640, "D5#", NoteValue.Eighth), //83
            new Note(644, "D5", NoteValue.Eighth),
            new Note(648, "C5", NoteValue.Eighth),
            new Note(652, "A4#", NoteValue.Eighth),
            new Note(656, "A4#", NoteValue.Quarter, true),
            new Note(664, "A4", NoteValue.Quarter),
            new Note(672, "F4", NoteValue.Eighth),		//89
            new Note(676, "F4", NoteValue.Eighth),
            new Note(680, "A4#", NoteValue.DottedQuarter, false),
            new Note(692, "C5", NoteValue.Eighth),
            new Note(696, "D5", NoteValue.Eighth),
            new Note(700, "D5#", NoteValue.Eighth),
            new Note(704, "F5", NoteValue.Half),
            new Note(720, "A4#", NoteValue.Eighth),	//96
            new Note(724, "C5", NoteValue.Eighth),
            new Note(728, "D5", NoteValue.DottedQuarter, false),
            new Note(740, "D5#", NoteValue.Eighth),
            new Note(744, "C5", NoteValue.Quarter),
            new Note(752, "A4#", NoteValue.Half, false),
            };
        }
    }
}
