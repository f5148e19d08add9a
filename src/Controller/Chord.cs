/*
 * Keeps a named list of notes and reports it as names, MIDI values or a note array. Each output
 * follows insertion order, so position i means the same note in all three.
 */
using System.Collections.Generic;

namespace lorvaren.vmc.Controller
{
    public class Chord : IChord
    {
        private string _name;
        private List<Note> _notes = new List<Note>();
        public Chord()
        {
            _name = "Chord";
        }
        public Chord(string name)
        {
            _name = name;
        }
        public void addNote(Note newNote)
        {
            _notes.Add(newNote);
        }
        public void addNotes(List<Note> newNotes)
        {
            // Duplicates are kept, so a note added twice appears twice in every output.
            _notes.AddRange(newNotes);
        }
        public string getName()
        {
            return _name;
        }
        public string[] getNoteNames()
        {
            string[] names = new string[_notes.Count];
            int i = 0;
            foreach (Note n in _notes)
            {
                names[i] = n.getNoteName();
                i++;
            }
            return names;
        }
        public byte[] getMidiNotes()
        {
            // Each call fills a new array sized to the current count, so callers can change it
            // without touching the chord.
            byte[] notes = new byte[_notes.Count];
            int i = 0;
            foreach (Note n in _notes)
            {
                notes[i] = n.getMidiValue();
                i++;
            }
            return notes;
        }
        public Note[] getNotes()
        {
            return _notes.ToArray();
        }
    }
}
