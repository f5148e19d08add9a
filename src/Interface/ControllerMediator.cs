using System.Collections.Generic;
using System.Windows.Forms;
using WiimoteLib;
using lorvaren.vmc.Controller;
using lorvaren.vmc.Editor;

namespace lorvaren.vmc.Interface {
    /// <summary>
    /// Joins the controllers to the MIDI output and their editors to the editor tabs.
    /// </summary>
    public class ControllerMediator {
        private MidiInterface _midi;
        private VstEditor _editor = new VstEditor();
        private List<IController> _controllers = new List<IController>();
        /// <summary>
        /// The notes of the drum editor's Pad 1..8, in General MIDI percussion: bass drum, snare,
        /// low floor tom, low tom, hi-mid tom, crash, open hi-hat and closed hi-hat.
        /// </summary>
        public byte[] _padNote = new byte[] { 36, 38, 41, 45, 48, 49, 46, 42 };

        public ControllerMediator(MidiInterface midi) {
            _midi = midi;
        }
        /// <summary>
        /// Makes a controller for each Wiimote found: "Wiimote N" on MIDI channel N-1, lighting LED N.
        /// </summary>
        public void findWiimotes() {
            WiimoteCollection wiimotes = new WiimoteCollection();
            try {
                wiimotes.FindAllWiimotes();
            } catch (WiimoteNotFoundException e) {
                MessageBox.Show(e.Message, "No Wiimote found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            for (int i = 0; i < wiimotes.Count; i++) {
                WiimoteController controller = new WiimoteController(wiimotes[i], this, "Wiimote " + (i + 1), i);
                controller.setLED(i + 1);
                _controllers.Add(controller);
                updateEditor(controller, controller.getEditor());
            }
        }
        public VstEditor getEditor() {
            return _editor;
        }
        public void updateEditor(IController controller, UserControl editor) {
            _editor.updateTab(controller.getID(), editor);
        }
        public void setMidiDevice(int id) {
            _midi.close();
            _midi.setMidiDevice(id);
            _midi.initialize();
        }
        public void sendNoteOn(byte key, byte velocity, int channel) {
            _midi.sendNoteOn(key, velocity, channel);
        }
        public void sendNoteOff(byte key, byte velocity, int channel) {
            _midi.sendNoteOff(key, velocity, channel);
        }
        public void sendNoteBend(byte amount, int channel) {
            _midi.sendNoteBend(amount, channel);
        }
        public void close() {
            foreach (IController controller in _controllers) {
                controller.Close();
            }
            _midi.close();
        }
    }
}
