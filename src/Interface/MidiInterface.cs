namespace lorvaren.vmc.Interface {
    /// <summary>
    /// Interface to send Midi signals.
    /// </summary>
    public interface MidiInterface {
        void initialize();

        /// <summary>
        /// Sets the midi device to the specified value. initialize() should not be called within this function.
        /// </summary>
        /// <param name="midiID">The id of the device to use.</param>
        void setMidiDevice(int midiID);

        /// <summary>
        /// Send a signal to turn a note on.
        /// </summary>
        /// <param name="key">The midi key to send.</param>
        /// <param name="velocity">The velocity for the 'key' event to take.</param>
        /// <param name="channel">The channel corresponding to the key Event.</param>
        void sendNoteOn(byte key, byte velocity, int channel);
        /// <summary>
        /// Sends a signal to turn a note off. Same parameters as sendNoteOn.
        /// </summary>
        void sendNoteOff(byte key, byte velocity, int channel);
        /// <summary>
        /// The bend amount is one byte per channel.
        /// </summary>
        void sendNoteBend(byte amount, int channel);
        /// <summary>
        /// Called when the midi device is no longer needed.
        /// </summary>
        void close();
    }
}
