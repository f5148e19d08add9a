namespace lorvaren.vmc.Controller {
    /// <summary>
    /// Simple enum to represent lienar parts of a guitar controller.
    /// </summary>
    public enum ExtraControl {
        /// <summary>
        /// Listed in a fixed order that callers may index by.
        /// </summary>
        WhammyBar,
        Minus,
        Plus
    }
}
