using Sanford.Multimedia.Midi;

namespace lorvaren.vmc.Interface {
    /// <summary>
    /// Sends the MIDI messages through a Sanford output device.
    /// </summary>
    public class SanfordMidiInterface : MidiInterface {
        private int _midiID = 0;
        private OutputDevice _device = null;

        public void initialize() {
            _device = new OutputDevice(_midiID);
        }
        public void setMidiDevice(int midiID) {
            _midiID = midiID;
        }
        public void sendNoteOn(byte key, byte velocity, int channel) {
            _device.Send(new ChannelMessage(ChannelCommand.NoteOn, channel, key, velocity));
        }
        public void sendNoteOff(byte key, byte velocity, int channel) {
            _device.Send(new ChannelMessage(ChannelCommand.NoteOff, channel, key, velocity));
        }
        /// <summary>
        /// Amount 0 is the wheel's centre (64): the extensions send 1..63 to bend up and 64..127
        /// to bend down.
        /// </summary>
        public void sendNoteBend(byte amount, int channel) {
            _device.Send(new ChannelMessage(ChannelCommand.PitchWheel, channel, 0, (amount + 64) % 128));
        }
        public void close() {
            if (_device != null) {
                _device.Close();
                _device = null;
            }
        }
    }
}
