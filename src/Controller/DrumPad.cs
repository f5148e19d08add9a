namespace lorvaren.vmc.Controller {
    /// <summary>
    /// An enumeration to represent the Wiimote's drum controller keys
    /// </summary>
    public enum DrumPad {
        /// <summary>
        /// The integer values index the pad arrays in WiimoteDrumExtension: 0..5 are playable pads,
        /// and Minus=6 and Plus=7 are switch slots.
        /// </summary>
        Pedal,
        Red,
        Blue,
        Green,
        Yellow,
        Orange,
        Minus,
        Plus
    }
}
