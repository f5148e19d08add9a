/*
 * Starts the application by wiring a SanfordMidiInterface into a ControllerMediator and running
 * GHMidiForm with that mediator until the form closes.
 */
using System;
using System.Windows.Forms;
using lorvaren.vmc.Interface;
using lorvaren.vmc.Controller;

namespace GHMidi {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            // Both rendering calls must run before the first form is created, so they come first.
            Application.SetCompatibleTextRenderingDefault(false);
            SanfordMidiInterface mi = new SanfordMidiInterface();
            ControllerMediator cm = new ControllerMediator(mi);
            Application.Run(new GHMidiForm(cm));
        }
    }
}
