/*
 * Lists the MIDI output devices by name above the mediator's editor; a pick makes the mediator
 * reopen MIDI on that index, Load starts the Wiimote search and closing closes everything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sanford.Multimedia.Midi;
using lorvaren.vmc.Interface;

namespace GHMidi {
    /// <summary>
    /// The main window: the MIDI output device above the editor tabs of the Wiimotes.
    /// </summary>
    public class GHMidiForm : Form {
        private ControllerMediator _mediator;
        private ComboBox midiDeviceCombo;

        public GHMidiForm(ControllerMediator cm) {
            // Stored before InitializeComponent, which asks the mediator for its editor.
            _mediator = cm;
            InitializeComponent();
            for (int i = 0; i < OutputDevice.DeviceCount; i++) {
                midiDeviceCombo.Items.Add(OutputDevice.GetDeviceCapabilities(i).name);
            }
            if (midiDeviceCombo.Items.Count > 0) {
                // Fires the handler wired in InitializeComponent, so device 0 is opened at once.
                midiDeviceCombo.SelectedIndex = 0;
            }
        }
        private void InitializeComponent() {
            this.midiDeviceCombo = new ComboBox();
            UserControl editor = _mediator.getEditor();
            this.SuspendLayout();
            this.midiDeviceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.midiDeviceCombo.Location = new Point(6, 6);
            this.midiDeviceCombo.Name = "midiDeviceCombo";
            this.midiDeviceCombo.Size = new Size(405, 21);
            this.midiDeviceCombo.SelectedIndexChanged += new EventHandler(midiDeviceCombo_SelectedIndexChanged);
            editor.Location = new Point(0, 33);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(414, 466);
            this.Controls.Add(this.midiDeviceCombo);
            this.Controls.Add(editor);
            this.Name = "GHMidiForm";
            this.Text = "GHMidi";
            this.Load += new EventHandler(GHMidiForm_Load);
            this.FormClosing += new FormClosingEventHandler(GHMidiForm_FormClosing);
            this.ResumeLayout(false);
        }
        private void midiDeviceCombo_SelectedIndexChanged(object sender, EventArgs e) {
            _mediator.setMidiDevice(midiDeviceCombo.SelectedIndex);
        }
        private void GHMidiForm_Load(object sender, EventArgs e) {
            _mediator.findWiimotes();
        }
        private void GHMidiForm_FormClosing(object sender, FormClosingEventArgs e) {
            _mediator.close();
        }
    }
}
