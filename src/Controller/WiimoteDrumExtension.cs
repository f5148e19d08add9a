using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using WiimoteLib;
using lorvaren.vmc.Editor;

namespace lorvaren.vmc.Controller {
    /// <summary>
    /// Translates drum extension reports into MIDI notes on one channel, firing a note only on the
    /// edge between released and hit.
    /// </summary>
    public class WiimoteDrumExtension : IWiimoteExtension {
        private int _channel;
        private lorvaren.vmc.Interface.ControllerMediator _owner;
        private Wiimote _wm;

        /// <summary>
        /// Indexed by DrumPad value, holds an index into the owner's _padNote table. Entries 6 and
        /// 7 are reached when a pad is swapped to Minus or Plus by a toggle.
        /// </summary>
        private int[] _padMap = new int[8] { 0, 1, 4, 2, 7, 5, 6, 3 };
        /// <summary>
        /// Last seen pressed state per DrumPad value. Slots 6 and 7 hold the minus and plus
        /// buttons, so toggles flip once per press.
        /// </summary>
        private bool[] _oldState = new bool[8]{false,false,false,false,false,false,false,false};
        /// <summary>
        /// One coefficient per playable pad (Pedal to Orange), kept within 0.._maxSensitivity by
        /// setSensitivity. 15 is the midpoint and leaves velocity unscaled.
        /// </summary>
        private int[] _sensitivityMap = new int[6] { 15, 15, 15, 15, 15, 15 };
        /// <summary>
        /// The note each playable pad last sounded, so its release stops that note even if a
        /// toggle or the map changed while it was held.
        /// </summary>
        private byte[] _soundingNote = new byte[6];
        private DrumPad _minusSwitch = DrumPad.Yellow;
        private DrumPad _plusSwitch = DrumPad.Blue;
        private bool _minusToggled = false;
        private bool _plusToggled = false;
        private int _maxSensitivity = 30;


        private WiimoteDrumEditor _editor = null;
        public WiimoteDrumExtension(Wiimote wiimote, lorvaren.vmc.Interface.ControllerMediator owner, int channel) {
           _owner = owner;
           _wm = wiimote;
           _channel = channel;
        }
        /// <summary>
        /// Retrieves the editor form tied to this controller. An editor must be created for every extension type.
        /// </summary>
        public UserControl getEditor() {
            if (_editor == null) {
                _editor = new WiimoteDrumEditor(this);
                _editor.Disposed += new EventHandler(DisposeEditor);
            }
            return _editor;
        }
        private void DisposeEditor(object sender, EventArgs args) {
            _editor = null;
        }
        /// <summary>
        /// Handles the WiimoteChanged event. Passes the data to the extension handler.
        /// </summary>
        /// <param name="sender">The Wiimote object that triggered this event.</param>
        /// <param name="args">The changed event arguments, which contain all the information about the new state of his Wiimote</param>
        public void WiimoteStateChanged(object sender, WiimoteChangedEventArgs args) {
            WiimoteState ws = args.WiimoteState;

            // The toggles are updated before any pad so that a hit arriving in the same report
            // already uses the alternate note.
            togglePlus(ws.DrumsState.Plus);
            toggleMinus(ws.DrumsState.Minus);

            setNote(DrumPad.Pedal, ws.DrumsState.Pedal, ws.DrumsState.PedalVelocity);
            setNote(DrumPad.Red, ws.DrumsState.Red, ws.DrumsState.RedVelocity);
            setNote(DrumPad.Blue, ws.DrumsState.Blue, ws.DrumsState.BlueVelocity);
            setNote(DrumPad.Green, ws.DrumsState.Green, ws.DrumsState.GreenVelocity);
            setNote(DrumPad.Yellow, ws.DrumsState.Yellow, ws.DrumsState.YellowVelocity);
            setNote(DrumPad.Orange, ws.DrumsState.Orange, ws.DrumsState.OrangeVelocity);
        }
        /// <summary>
        /// Maps a drum pad to the corrected mikdi output.
        /// </summary>
        /// <param name="pad">The drum pad to map.</param>
        /// <returns>The midi note corresponding to the drum pad after reassignment</returns>
        private byte mapPadToNote(DrumPad pad) {
            // 255 marks "no note", since the minus and plus buttons only act as switches and never
            // sound themselves.
            if (pad == DrumPad.Minus || pad == DrumPad.Plus) {
                return 255;
            }
            // When both switches name the same pad, the toggle routines never leave both flags
            // set, so only one of these branches applies.
            if (_plusToggled && pad == _plusSwitch) {
                pad = DrumPad.Plus;
            }
            if (_minusToggled && pad == _minusSwitch) {
                pad = DrumPad.Minus;
            }

            // Both lookups are by index, so a remapped pad sounds whatever note the owner has
            // stored at that slot.
            return _owner._padNote[_padMap[(int)pad]];
        }
        /// <summary>
        /// Maps the velocity based on the internal velocityMapping function.
        /// </summary>
        /// <param name="padID">The ID of the pad to remap (corresponds to the vector index in the mapping matrix).</param>
        /// <param name="velocity">The original velocity.</param>
        private byte mapVelocity(int padID, int velocity) {
            // 255 lies outside the 0..127 MIDI velocity range, so callers read it as an invalid
            // pad.
            if (padID < 0 || padID > 5) {
                return 255;
            }
            // Maps sensitivity 0..30 onto a constant from +1 to -1. For example 15 gives 0, 0
            // gives 1 and 30 gives -1.
            double time_constant = -2.0*((double)_sensitivityMap[padID]/ _maxSensitivity - 0.5);
            double scaled_velocity;
            // A negative constant (sensitivity above 15) shrinks the factor: at -1 it is (2/3)^5 ≈
            // 0.13. A positive one grows it: at 1 it is (4/3)^5 ≈ 4.2. At 0 it is 1.
            if (time_constant < 0) {
                scaled_velocity = velocity * Math.Pow((3.0 - Math.Pow(-1.0 * time_constant, 3.0)) / 3.0, 5.0);
            } else {
                scaled_velocity = velocity * Math.Pow((3.0 + Math.Pow(time_constant, 3.0)) / 3.0, 5.0);
            }

            // The raw value is inverted, so a smaller reported number gives a louder note. Raw 0
            // at sensitivity 15 gives 127, raw 3 gives 64, and raw 7 or more clamps to 0.
            double nv = 127.0 - scaled_velocity*21.0;  //Normalize as if all buttons were slamming at once

            if (nv > 127.0){
                nv = 127.0;
            }
            else if (nv < 0.0){
                nv = 0.0;
            }

            return (byte)(nv);
        }
        /// <summary>
        /// Sets the value of a pad and sends the appropriate midi signals.
        /// </summary>
        /// <param name="pad">The pad to change.</param>
        /// <param name="newState">Whether or not the drum is being hit.</param>
        /// <returns>True is the pad is valid. False otherwise.</returns>
        private bool setNote(DrumPad pad, bool newState, int velocity) {
            int padID = (int)pad;
            // The previous state is read before any early return. A rejected pad therefore keeps
            // its old state untouched.
            bool oldState = _oldState[padID];

            byte note = mapPadToNote(pad);
            if (note == 255)
                return false;

            byte mapped_velocity = mapVelocity(padID,velocity);
            if (mapped_velocity == 255) {
                return false;
            }

            // Only transitions send messages. Repeated reports of a held or released pad are
            // ignored.
            if (newState && !oldState) {
                _owner.sendNoteOn(note, mapped_velocity, _channel);
                _soundingNote[padID] = note;
            } else if (oldState && !newState) {
                // The note-off uses the velocity of the current report, not the one used for the
                // note-on.
                _owner.sendNoteOff(_soundingNote[padID], mapped_velocity, _channel);
            }
            
            // This is stored after sending so that the next report compares against this one.
            _oldState[padID] = newState;
            return true;
        }
        /// <summary>
        /// Updates the old state of the plus button to allow toggling.
        /// </summary>
        private bool togglePlus(bool newState) {
            bool oldState = _oldState[(int)DrumPad.Plus];
            // The toggle flips only on the press edge, so holding the button does nothing more.
            if (newState && !oldState) {
                _plusToggled = !_plusToggled;
                // When both switches share one pad, turning plus on clears minus so that only one
                // alternate note applies.
                if (_minusSwitch == _plusSwitch) {
                    _minusToggled = false;
                }
            }
            _oldState[(int)DrumPad.Plus] = newState;
            return true;
        }
        /// <summary>
        /// Updates the old state of the minus button to allow toggling.
        /// </summary>
        private bool toggleMinus(bool newState) {
            bool oldState = _oldState[(int)DrumPad.Minus];
            if (newState && !oldState) {
                _minusToggled = !_minusToggled;
                if (_minusSwitch == _plusSwitch) {
                    _plusToggled = false;
                }
            }
            _oldState[(int)DrumPad.Minus] = newState;
            return true;
        }
        /// <summary>
        /// Reassigns one drum to another. Note that the value specified is an index, not a note.
        /// </summary>
        /// <param name="pad">The pad to remap.</param>
        /// <param name="midiPadID">The index of the new midi signal associated with the button.</param>
        /// <returns>True is the parameters are valid. False otherwise.</returns>
        public bool remapButton(DrumPad pad, int midiPadID) {
            // Only the upper bound of midiPadID is checked here. The pad itself is used as an
            // index unchecked, so it must lie within 0..7.
            if (midiPadID < 0 || midiPadID > 7) {
                return false;
            }
            _padMap[(int)pad] = midiPadID;
            // Both toggles are cleared so that no alternate note stays latched against a changed
            // map.
            _plusToggled = false;
            _minusToggled = false;
            return true;
        }
        /// <summary>
        /// Gets the index of the new pad reassigned to the specified button.
        /// </summary>
        /// <returns>-1 if the parameters are invalid, the index otherwise.</returns>
        public int getButtonMap(DrumPad pad) {
            int padID = (int)pad;
            if (padID < 0 || padID > 7) {
                return -1;
            }
            return _padMap[padID];
        }
        /// <summary>
        /// Reassigns the plus switch to a new button.
        /// </summary>
        /// <param name="pad">The new button to act as the plus switch. It cannot be the plus or minus button.</param>
        /// <returns>True is the parameters are valid. False otherwise.</returns>
        public bool remapPlusSwitch(DrumPad pad) {
            // Only the playable pads, Pedal to Orange (0..5), can act as the switch.
            if ((int)pad > 5) {
                return false;
            }
            _plusToggled = false;
            _plusSwitch = pad;
            return true;
        }
        /// <summary>
        /// Gets the button acting as the plus switch.
        /// </summary>
        /// <returns>The DrumPad that acts as the plus switch</returns>
        public DrumPad getPlusSwitch() {
            return _plusSwitch;
        }
        /// <summary>
        /// Reassigns the minus switch to a new button.
        /// </summary>
        /// <param name="pad">The new button to act as the minus switch. It cannot be the plus or minus button.</param>
        /// <returns>True is the parameters are valid. False otherwise.</returns>
        public bool remapMinusSwitch(DrumPad pad) {
            // The same bounds as remapPlusSwitch apply.
            if ((int)pad > 5) {
                return false;
            }
            _minusToggled = false;
            _minusSwitch = pad;
            return true;
        }
        /// <summary>
        /// Gets the button acting as the minus switch.
        /// </summary>
        /// <returns>The DrumPad that acts as the minus switch</returns>
        public DrumPad getMinusSwitch() {
            return _minusSwitch;
        }
        /// <summary>
        /// Gets the sensitivity associated with a specific button based on its position in the mapping matrix.
        /// </summary>
        /// <param name="pad">The button to query.</param>
        /// <returns>The mapping coefficient for the specified drum. -1 is returned if the button is not valid.</returns>
        public int getSensitivity(DrumPad pad) {
            int padID = (int)pad;
            if (padID < 0 || padID > 5) {
                return -1;
            }
            return _sensitivityMap[padID];
        }
        /// <summary>
        /// Sets the drum sensitivity coefficient of the specified drum according to its index.Coefficients must be between 0 and 30.
        /// </summary>
        /// <param name="pad">The pad to change the coefficient.</param>
        /// <param name="sensitivity">The new coefficient.</param>
        /// <returns>False is the drum was invalid. True otherwise.</returns>
        public bool setSensitivity(DrumPad pad, int sensitivity) {
            int padID = (int)pad;
            if (padID < 0 || padID > 5) {
                return false;
            }
            // Values out of range are clamped rather than rejected, so the return value only
            // reflects whether the pad index is valid.
            if (sensitivity > _maxSensitivity) {
                sensitivity = _maxSensitivity;
            } else if (sensitivity < 0) {
                sensitivity = 0;
            }
            _sensitivityMap[padID] = sensitivity;
            return true;
        }
        /// <summary>
        /// The names follow DrumPad order from 0 to 5, so an array index equals the pad's integer
        /// value.
        /// </summary>
        private static string[] _padName = { "Pedal", "Red", "Blue", "Green", "Yellow", "Orange" };
        public static string[] getPadNames() {
            return _padName;
        }

    }
}
