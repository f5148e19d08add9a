namespace lorvaren.vmc.Controller {
    /// <summary>
    /// A chord is defined as a composition of multiple notes. This interface defines the common functions used to
    /// retrieve information about chords and notes in a programmer-friendly way.
    /// </summary>
    public interface IChord {
        /// <summary>
        /// Retrieves the names of all the notes in this chord. See Note.getNoteNames for more information.
        /// </summary>
        string[] getNoteNames();
        /// <summary>
        /// Retrieves an array of midi values corresponding to the notes in this chord.
        /// </summary>
        /// <returns>byte arrya of midi values.</returns>
        byte[] getMidiNotes();
        /// <summary>
        /// Retrieves an array of notes in this chord.
        /// </summary>
        Note[] getNotes();
    }
}
