// Stand-in for the Wiimote HID library and the Wiimotes themselves, with only the members GHMidi
// calls plus what a test or a script needs to act as the device. The Wiimotes found are named by
// the environment variable WIIMOTES: a comma-separated list with one entry per Wiimote, each the
// extension plugged into it (Guitar, Drums or None). Unset or empty, none is found.
using System;
using System.Collections.ObjectModel;

namespace WiimoteLib {
    public enum ExtensionType {
        None,
        Guitar,
        Drums
    }

    public enum InputReport {
        ButtonsExtension
    }

    public struct GuitarButtonState {
        public bool Plus, Minus, StrumUp, StrumDown;
    }

    public struct GuitarFretButtonState {
        public bool Green, Red, Yellow, Blue, Orange;
    }

    public struct GuitarState {
        public float WhammyBar;
        public GuitarButtonState ButtonState;
        public GuitarFretButtonState FretButtonState;
        public GuitarFretButtonState TouchbarState;
    }

    public struct DrumsState {
        public bool Pedal, Red, Blue, Green, Yellow, Orange, Plus, Minus;
        public int PedalVelocity, RedVelocity, BlueVelocity, GreenVelocity, YellowVelocity, OrangeVelocity;
    }

    public struct LEDState {
        public bool LED1, LED2, LED3, LED4;
    }

    public class WiimoteState {
        public ExtensionType ExtensionType;
        public GuitarState GuitarState;
        public DrumsState DrumsState;
        public LEDState LEDState;
    }

    public class WiimoteChangedEventArgs : EventArgs {
        public WiimoteChangedEventArgs(WiimoteState ws) {
            WiimoteState = ws;
        }
        public WiimoteState WiimoteState { get; private set; }
    }

    public class WiimoteExtensionChangedEventArgs : EventArgs {
        public WiimoteExtensionChangedEventArgs(ExtensionType type, bool inserted) {
            ExtensionType = type;
            Inserted = inserted;
        }
        public ExtensionType ExtensionType { get; private set; }
        public bool Inserted { get; private set; }
    }

    public class WiimoteNotFoundException : Exception {
        public WiimoteNotFoundException(string message) : base(message) {
        }
    }

    public class Wiimote {
        private WiimoteState _state = new WiimoteState();
        private ExtensionType _plugged = ExtensionType.None;
        private bool _connected = false;

        public event EventHandler<WiimoteChangedEventArgs> WiimoteChanged;
        public event EventHandler<WiimoteExtensionChangedEventArgs> WiimoteExtensionChanged;

        public WiimoteState WiimoteState {
            get { return _state; }
        }

        /// <summary>
        /// Reports the extension already plugged in, as a Wiimote does when it connects.
        /// </summary>
        public void Connect() {
            _connected = true;
            if (_plugged != ExtensionType.None) {
                extensionChanged();
            }
        }

        /// <summary>
        /// A disconnected Wiimote sends no more reports.
        /// </summary>
        public void Disconnect() {
            _connected = false;
        }

        public void SetReportType(InputReport type, bool continuous) {
            // The stand-in reports buttons and extension data only, and only when Report is called.
        }

        public void SetLEDs(bool led1, bool led2, bool led3, bool led4) {
            _state.LEDState.LED1 = led1;
            _state.LEDState.LED2 = led2;
            _state.LEDState.LED3 = led3;
            _state.LEDState.LED4 = led4;
        }

        /// <summary>
        /// Acts as the device: plugs in an extension (None unplugs it).
        /// </summary>
        public void SetExtension(ExtensionType type) {
            _plugged = type;
            if (_connected) {
                extensionChanged();
            }
        }

        /// <summary>
        /// Acts as the device: sends a report of the current WiimoteState.
        /// </summary>
        public void Report() {
            if (_connected && WiimoteChanged != null) {
                WiimoteChanged(this, new WiimoteChangedEventArgs(_state));
            }
        }

        private void extensionChanged() {
            _state.ExtensionType = _plugged;
            if (WiimoteExtensionChanged != null) {
                WiimoteExtensionChanged(this, new WiimoteExtensionChangedEventArgs(_plugged, _plugged != ExtensionType.None));
            }
        }
    }

    public class WiimoteCollection : Collection<Wiimote> {
        /// <summary>
        /// The Wiimotes of the last search, for a test or a script acting as the devices.
        /// </summary>
        public static WiimoteCollection LastFound { get; private set; }

        public void FindAllWiimotes() {
            string names = Environment.GetEnvironmentVariable("WIIMOTES");
            if (string.IsNullOrEmpty(names)) {
                throw new WiimoteNotFoundException("No Wiimotes found in HID device list.");
            }
            foreach (string name in names.Split(',')) {
                Wiimote wm = new Wiimote();
                wm.SetExtension((ExtensionType)Enum.Parse(typeof(ExtensionType), name.Trim(), true));
                Add(wm);
            }
            LastFound = this;
        }
    }
}
