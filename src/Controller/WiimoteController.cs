using System;
using System.Windows.Forms;
using WiimoteLib;
using lorvaren.vmc.Editor;
using lorvaren.vmc.Interface;

namespace lorvaren.vmc.Controller {
    class WiimoteController : IController {
        private int _channel;
        private Wiimote _wm;
        private ControllerMediator _owner;
        private IWiimoteExtension _extension;
        private WiimoteEditor _myEditor;
        public WiimoteController(Wiimote wm, ControllerMediator owner, string id, int channel) {
            _channel = channel;
            _owner = owner;
            _wm = wm;
            // Handlers are attached before Connect so that events raised during connection are not
            // missed.
            setID(id);
            _wm.WiimoteChanged += new EventHandler<WiimoteChangedEventArgs>(WiimoteStateChanged); //Executed everytime anything happens on the wiimote
            _wm.WiimoteExtensionChanged += new EventHandler<WiimoteExtensionChangedEventArgs>(WiimoteExtensionChanged); //Executed when an extension is attached or detached
            _wm.Connect();
            // The flag set to true asks the library for continuous reports, not only reports on
            // change.
            _wm.SetReportType(InputReport.ButtonsExtension, true); //Set the reciever to grab button presses, status, and any extension buttons which may occur.
            _wm.SetLEDs(false,false,false,false); 
        }
        /// <summary>
        /// A nice little LED function to make catching the wiimote easier.
        /// </summary>
        /// <param name="led">Ordinated from 1 to 4, the first LED on the wiimote blinks one, the second blinks twice etc. 
        /// Anything outside this range turns the status on permanently. Calling this function with all the LEDs on is the
        /// easiest way to know which wiimote is associated with this controller.</param>
        public void setLED(int led) {
            switch (led) {
                case 1:
                    _wm.SetLEDs(true,false,false,false);
                    break;
                case 2:
                    _wm.SetLEDs(false, true, false, false);
                    break;
                case 3:
                    _wm.SetLEDs(false, false, true, false);
                    break;
                case 4:
                    _wm.SetLEDs(false, false, false, true);
                    break;
                default:
                    _wm.SetLEDs(false,false,false,false);
                    break;
            }
        }
        /// <summary>
        /// Handles wiimote changed events by passing the data to the extension.
        /// </summary>
        /// <param name="sender">The Wiimote object that triggered this event.</param>
        /// <param name="args">The changed event arguments, which contain all the information about the new state of his Wiimote</param>
        private void WiimoteStateChanged(object sender, WiimoteChangedEventArgs args) {
            // Reports arriving before an extension is detected, or when none is attached, are
            // dropped.
            if (_extension != null) {
                _extension.WiimoteStateChanged(sender, args);
            }
        }
        /// <summary>
        /// Triggers when the extension is changed. Detects the 
        /// extension id and changes the extension field.
        /// </summary>
        /// <param name="sender">The Wiimote object that triggered this event.</param>
        /// <param name="args">The extension changed event arguments.</param>
        private void WiimoteExtensionChanged(object sender, WiimoteExtensionChangedEventArgs args) {
            // This runs on the library's event thread, so errors are shown to the user instead of
            // propagating.
            try {
                if (_wm.WiimoteState.ExtensionType == ExtensionType.Drums) {
                    // A fresh extension object is made on each attach, which resets its pad map,
                    // toggles and sensitivities to their defaults.
                    _extension = new WiimoteDrumExtension(_wm, _owner, _channel);
                } else if (_wm.WiimoteState.ExtensionType == ExtensionType.Guitar) {
                    _extension = new WiimoteGuitarExtension(_wm, _owner, _channel);
                } else {
                    _extension = null;
                }
                // The owner gets the new editor, or the default Wiimote editor when no known
                // extension is attached.
                _owner.updateEditor(this, getEditor());
            } catch (Exception e) {
                MessageBox.Show(e.Message, "Error updating Extension", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Gets the editor from the extension
        /// </summary>
        public override UserControl getEditor() {
            if (_extension != null) {
                return _extension.getEditor();
            }
            return getDefaultEditor();
        }
        public UserControl getDefaultEditor() {
            if (_myEditor == null) {
                _myEditor = new WiimoteEditor(this);
                // The cached editor is dropped once disposed, so the next call builds a new one.
                _myEditor.Disposed += new EventHandler(DisposeEditor);
            }
            return _myEditor;
        }
        private void DisposeEditor(object sender, EventArgs args) {
            _myEditor = null;
        }

        /// <summary>
        /// Properly closes hid device handles
        /// </summary>
        public override void Close() {
            // Releases the HID device; event handlers stay attached.
            _wm.Disconnect();
        }





    }
}
