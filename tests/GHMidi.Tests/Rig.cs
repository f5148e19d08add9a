using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GHMidi;
using lorvaren.vmc.Interface;
using WiimoteLib;
using Xunit;

// The tests share standard output, WIIMOTES and the one MIDI device, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GHMidi.Tests {
    /// <summary>
    /// Joins the program as Program.Main does and reads the MIDI messages that the stand-in
    /// device writes to standard output.
    /// </summary>
    sealed class Rig : IDisposable {
        private TextWriter _stdout = Console.Out;
        private StringWriter _midi = new StringWriter();
        public ControllerMediator Mediator;
        public GHMidiForm Form;

        /// <summary>
        /// The mediator alone, on the first MIDI device, for driving an extension directly.
        /// </summary>
        public Rig() {
            Console.SetOut(_midi);
            Mediator = new ControllerMediator(new SanfordMidiInterface());
            Mediator.setMidiDevice(0);
        }

        /// <summary>
        /// The main window, opened with the stand-in Wiimotes that WIIMOTES names.
        /// </summary>
        public Rig(string wiimotes) {
            Environment.SetEnvironmentVariable("WIIMOTES", wiimotes);
            Console.SetOut(_midi);
            Mediator = new ControllerMediator(new SanfordMidiInterface());
            Form = new GHMidiForm(Mediator);
            Form.Show();
        }

        public Wiimote wiimote(int index) {
            return WiimoteCollection.LastFound[index];
        }

        /// <summary>
        /// The messages sent since the last call.
        /// </summary>
        public string[] sent() {
            string[] lines = _midi.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            _midi.GetStringBuilder().Clear();
            return lines;
        }

        public T find<T>(string name) where T : Control {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public TabPage[] tabs() {
            return find<TabControl>("tabControl1").TabPages.Cast<TabPage>().ToArray();
        }

        /// <summary>
        /// Runs act on the next dialog that opens, once the program waits on it.
        /// </summary>
        public static void whenDialogOpens(Action<Form> act) {
            EventHandler idle = null;
            idle = delegate {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is GHMidiForm));
                if (dialog != null) {
                    Application.Idle -= idle;
                    act(dialog);
                }
            };
            Application.Idle += idle;
        }

        public void Dispose() {
            if (Form == null) {
                Mediator.close();
            } else if (!Form.IsDisposed) {
                Form.Close();
            }
            Console.SetOut(_stdout);
            Environment.SetEnvironmentVariable("WIIMOTES", null);
        }
    }
}
