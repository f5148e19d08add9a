namespace lorvaren.vmc.Controller {
    /// <summary>
    /// Represents the 7 base pitches or "names of notes" in Western music.
    /// </summary>
    public enum Pitch {
        /// <summary>
        /// The order starts at A, and Note's _pitchMap and _noteNames depend on it.
        /// </summary>
        A,
        B,
        C,
        D,
        E,
        F,
        G
    }
}
