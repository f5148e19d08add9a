/*
 * Checks a Note's MIDI value and name, built from pitch, accent and octave or from a raw value,
 * and that a Chord keeps its notes in insertion order with duplicates.
 */
using lorvaren.vmc.Controller;
using Xunit;

namespace GHMidi.Tests {
    public class NoteTests {
        [Fact]
        public void noteFromPitchAccentAndOctave() {
            Note[] notes = { new Note(3, Pitch.C, Accent.Natural), new Note(4, Pitch.A, Accent.Sharp), new Note(3, Pitch.B, Accent.Flat), new Note(-2, Pitch.C, Accent.Natural) };
            // Octave 3 C is 60 and each octave adds 12: 4A♯ = 60+12+9+1 = 82, 3B♭ = 60+11−1 = 70,
            // and -2C = 60−5·12 = 0.
            Assert.Equal(new byte[] { 60, 82, 70, 0 }, System.Array.ConvertAll(notes, n => n.getMidiValue()));
            Assert.Equal(new[] { "3C", "4A♯", "3B♭", "-2C" }, System.Array.ConvertAll(notes, n => n.getNoteName()));
        }

        [Fact]
        public void noteFromMidiValueIsSpelledWithSharps() {
            Assert.Equal("3C♯", new Note(61).getNoteName());
            Assert.Equal("-2C", new Note(0).getNoteName());
            Assert.Equal("8G", new Note(127).getNoteName());
        }

        [Fact]
        public void chordKeepsOrderAndDuplicates() {
            Chord chord = new Chord();
            chord.addNote(new Note(62));
            chord.addNote(new Note(60));
            chord.addNote(new Note(62));
            Assert.Equal(new byte[] { 62, 60, 62 }, chord.getMidiNotes());
            Assert.Equal(new[] { "3D", "3C", "3D" }, chord.getNoteNames());
        }
    }
}
