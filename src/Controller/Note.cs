using System;

namespace lorvaren.vmc.Controller {

    /// <summary>
    /// The accents indicate raising or lowering of pitches.
    /// </summary>
    public enum Accent { 
        Flat, 
        Natural, 
        Sharp 
    }

    /// <summary>
    /// A note represents a single pitch and octave. This class doesn't store duration or amplitude information because this is a dynamic value.
    /// </summary>
    public class Note : IChord{
        private byte _midiValue;
        private string _name;
        /// <summary>
        /// Semitone offsets from C for A through G, in Pitch enum order. A maps to 9.
        /// </summary>
        private int[] _pitchMap = new int[] { 9, 11, 0, 2, 4, 5, 7 };
        private string[] _noteNames = new string[] { "A", "B", "C", "D", "E", "F", "G" };
        /// <summary>
        /// Indexed by Accent, so Flat=0 lowers by one, Natural=1 leaves the pitch, and Sharp=2
        /// raises by one.
        /// </summary>
        private string[] _accentNames = new string[] { "♭", "", "♯" };
        private string[] _inverseNameMap = new string[]{"C", "C♯", "D", "D♯", "E", "F", "F♯", "G", "G♯", "A", "A♯", "B"};

        /// <summary>
        /// Constructor for building a note from a pitch, accent and octave. This is recommended if the pitch/accent/octave are known.
        /// </summary>
        public Note(int octave, Pitch pitch, Accent accent) {
            _name = octave + _noteNames[(int)pitch] + _accentNames[(int)accent];
            // Octave -2 starts at MIDI 0. For example octave 3, C, Natural gives (3+2)*12+0+1-1 =
            // 60. Results outside 0..255 wrap through the byte cast.
            _midiValue = (byte)((octave + 2) * 12 + _pitchMap[(int)pitch] + (int)accent - 1);
        }
        /// <summary>
        /// Constructor for building a note from a midi value. Building the note using a computed midi is possible, but not recommended.
        /// </summary>
        /// <param name="midiValue">Midi value between 0(C -2) and 127 (G 8)</param>
        public Note(byte midiValue) {
            _midiValue = midiValue;
            // This inverts the constructor above. For example 61 gives q=5, octave 3 and "C♯", so
            // names are always spelled with sharps.
            int q = midiValue / 12;
            _name = ""+(q-2) + _inverseNameMap[midiValue % 12];
        }

      
        /// <summary>
        /// Returns the raw MIDI value, which is 0..255 after the byte cast in the pitch
        /// constructor.
        /// </summary>
        public byte getMidiValue() {
            return _midiValue;
        }
        /// <summary>
        /// Gets the midi notes represented by this chord in a bte array
        /// </summary>
        /// <returns>The byte array representing the midi note</returns>
        public byte[] getMidiNotes() {
            byte[] note_list = { _midiValue };
            return note_list;
        }
        /// <summary>
        /// Gets the name of all the notes in this chord as an array of strings. For a single note, only a single note name is returned.
        /// </summary>
        /// <returns>Array of strings corresponding to the note names.</returns>
        public string[] getNoteNames() {
            string[] note_list = { _name };
            return note_list;
        }
        /// <summary>
        /// Returns the name of this note as a symbolic string.
        /// </summary>
        /// <returns>The notes name</returns>
        public string getNoteName() {
            return _name;
        }
        /// <summary>
        /// Returns an array containing the individual notes corresponding to this chord. Since this is a single note, the return value is merely itself.
        /// </summary>
        /// <returns>An array containing the individual notes.</returns>
        public Note[] getNotes() {
            Note[] notes = { this };
            return notes;
        }
        public override string ToString() {
            return _name;
        }
    }
}
