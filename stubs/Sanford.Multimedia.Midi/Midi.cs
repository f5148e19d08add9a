// Stand-in for the Sanford MIDI library, with only the members GHMidi calls. Its one output
// device is a stand-in too: it writes every message it is sent to standard output as three hex
// bytes (status, data1, data2), e.g. "90 3C 50" for note on, channel 1, key 60, velocity 80.
using System;

namespace Sanford.Multimedia.Midi {
    public enum ChannelCommand {
        NoteOff = 0x80,
        NoteOn = 0x90,
        PitchWheel = 0xE0
    }

    public class ChannelMessage {
        public ChannelMessage(ChannelCommand command, int midiChannel, int data1, int data2) {
            Command = command;
            MidiChannel = midiChannel;
            Data1 = data1;
            Data2 = data2;
        }
        public ChannelCommand Command { get; private set; }
        public int MidiChannel { get; private set; }
        public int Data1 { get; private set; }
        public int Data2 { get; private set; }
    }

    public struct MidiOutCaps {
        public string name;
    }

    public class OutputDevice {
        // The one device can be open once at a time, as a MIDI port held by a program is.
        private static bool _inUse = false;
        private bool _open;

        public OutputDevice(int deviceID) {
            if (_inUse) {
                throw new InvalidOperationException("The MIDI output device is already in use.");
            }
            _inUse = true;
            _open = true;
        }

        public static int DeviceCount {
            get { return 1; }
        }

        public static MidiOutCaps GetDeviceCapabilities(int deviceID) {
            MidiOutCaps caps = new MidiOutCaps();
            caps.name = "Stand-in MIDI Out (standard output)";
            return caps;
        }

        public void Send(ChannelMessage message) {
            if (!_open) {
                throw new ObjectDisposedException("OutputDevice");
            }
            Console.Out.WriteLine("{0:X2} {1:X2} {2:X2}", (int)message.Command | message.MidiChannel, message.Data1, message.Data2);
        }

        public void Close() {
            if (_open) {
                _open = false;
                _inUse = false;
            }
        }
    }
}
