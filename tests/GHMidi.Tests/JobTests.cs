/*
 * Drives the program end to end through its main window: each test sets WIIMOTES for a Rig, edits
 * the state of the Wiimotes it finds and calls Report so the program reacts, then compares the
 * MIDI messages read back as hex strings. The helpers strum, hit and pressMinus turn a press into
 * state changes and reports. Messages follow the MIDI layout: status 9n is note-on and 8n is
 * note-off, followed by note and velocity.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using lorvaren.vmc.Controller;
using Sanford.Multimedia.Midi;
using WiimoteLib;
using Xunit;

namespace GHMidi.Tests {
    /// <summary>
    /// One test a job, through the main window as the program opens it.
    /// </summary>
    public class JobTests {
        /// <summary>
        /// Sets StrumDown and reports, then clears it and reports again, so each call is one press
        /// followed by one release.
        /// </summary>
        private static void strum(Wiimote wm) {
            wm.WiimoteState.GuitarState.ButtonState.StrumDown = true;
            wm.Report();
            wm.WiimoteState.GuitarState.ButtonState.StrumDown = false;
            wm.Report();
        }

        /// <summary>
        /// Sets both pads and reports once; passing false for a pad that was true is its release.
        /// </summary>
        private static void hit(Wiimote wm, bool red, bool yellow) {
            wm.WiimoteState.DrumsState.Red = red;
            wm.WiimoteState.DrumsState.Yellow = yellow;
            wm.Report();
        }

        private static void pressMinus(Wiimote wm) {
            wm.WiimoteState.DrumsState.Minus = true;
            wm.Report();
            wm.WiimoteState.DrumsState.Minus = false;
            wm.Report();
        }

        [Fact]
        public void startOpensOneTabPerWiimoteWithItsOwnLed() {
            // Three Wiimotes in WIIMOTES order: each tab's editor follows its extension, and
            // Wiimote i lights only LED i+1, so the fourth LED stays off.
            using (Rig rig = new Rig("Guitar,Drums,None")) {
                Assert.True(rig.Form.Visible);
                Assert.Equal("GHMidi", rig.Form.Text);
                TabPage[] tabs = rig.tabs();
                Assert.Equal(new[] { "Wiimote 1", "Wiimote 2", "Wiimote 3" }, Array.ConvertAll(tabs, t => t.Text));
                Assert.Equal(new[] { "WiimoteGuitarEditor", "WiimoteDrumEditor", "WiimoteEditor" }, Array.ConvertAll(tabs, t => t.Controls[0].Name));
                for (int i = 0; i < 3; i++) {
                    LEDState leds = rig.wiimote(i).WiimoteState.LEDState;
                    Assert.Equal(new[] { i == 0, i == 1, i == 2, false }, new[] { leds.LED1, leds.LED2, leds.LED3, leds.LED4 });
                }
            }
        }

        [Fact]
        public void startWithNoWiimoteShowsAMessageAndStaysOpen() {
            string caption = null;
            // Registered before the Rig is built, since the message box opens while the window
            // starts; closing it lets startup go on.
            Rig.whenDialogOpens(dialog => { caption = dialog.Text; dialog.Close(); });
            using (Rig rig = new Rig("")) {
                Assert.Equal("No Wiimote found", caption);
                Assert.True(rig.Form.Visible);
                Assert.Empty(rig.tabs());
            }
        }

        [Fact]
        public void chosenMidiDeviceIsOpenedAndGetsTheMessages() {
            using (Rig rig = new Rig("Drums")) {
                ComboBox devices = rig.find<ComboBox>("midiDeviceCombo");
                Assert.Equal(OutputDevice.GetDeviceCapabilities(0).name, devices.SelectedItem);
                // A second open of device 0 throws, which shows the program already holds it.
                Assert.Throws<InvalidOperationException>(() => new OutputDevice(0));
                rig.wiimote(0).WiimoteState.DrumsState.RedVelocity = 3;
                hit(rig.wiimote(0), true, false);
                hit(rig.wiimote(0), false, false);
                // Choosing the same device again keeps the pad working, and the third hit still
                // arrives as a note-on.
                rig.Mediator.setMidiDevice(0);
                hit(rig.wiimote(0), true, false);
                // In hex, 90 26 40 is a note-on on the first channel for note 38 at velocity 64,
                // and 80 26 40 is its note-off.
                Assert.Equal(new[] { "90 26 40", "80 26 40", "90 26 40" }, rig.sent());
            }
        }

        [Fact]
        public void guitarPlaysTheHeldFretOnItsOwnChannel() {
            // The guitar is the second Wiimote, so its messages use status 91, the second channel.
            using (Rig rig = new Rig("Drums,Guitar")) {
                Wiimote guitar = rig.wiimote(1);
                guitar.WiimoteState.GuitarState.FretButtonState.Green = true;
                strum(guitar);
                guitar.WiimoteState.GuitarState.ButtonState.Plus = true;
                // With Plus held, the same fret sounds 12 semitones higher: 3E is 62 and 4A is 74.
                // Releasing the fret turns both notes off.
                strum(guitar);
                guitar.WiimoteState.GuitarState.FretButtonState.Green = false;
                guitar.Report();
                Assert.Equal(new[] { "91 3E 50", "91 4A 50", "81 3E 50", "81 4A 50" }, rig.sent());
            }
        }

        [Fact]
        public void guitarEditorSetsPlusAndTapping() {
            using (Rig rig = new Rig("Guitar")) {
                // With Plus set to Louder and plusToggle off, the strum with Plus held gets
                // velocity 6E (110) and the next one is back at 50 (80). With tapping off,
                // touching the touchbar sends nothing.
                rig.find<ComboBox>("plusCombo").SelectedIndex = (int)Effect.Louder;
                rig.find<CheckBox>("plusToggle").Checked = false;
                rig.find<CheckBox>("tappingToggle").Checked = false;
                Wiimote guitar = rig.wiimote(0);
                guitar.WiimoteState.GuitarState.FretButtonState.Green = true;
                guitar.WiimoteState.GuitarState.ButtonState.Plus = true;
                strum(guitar);
                guitar.WiimoteState.GuitarState.ButtonState.Plus = false;
                strum(guitar);
                guitar.WiimoteState.GuitarState.TouchbarState.Green = true;
                guitar.Report();
                Assert.Equal(new[] { "90 3E 6E", "90 3E 50" }, rig.sent());
            }
        }

        [Fact]
        public void chordEditorHandsTheNewChordToTheKey() {
            using (Rig rig = new Rig("Guitar")) {
                // Registered before the click, because the click waits on the chord dialog and the
                // handler runs only when the application goes idle.
                Rig.whenDialogOpens(dialog => {
                    Func<string, Control> control = name => dialog.Controls.Find(name, true)[0];
                    ((ListBox)control("notesList")).SelectedIndex = 0;
                    ((Button)control("removeButton")).PerformClick();
                    ((NumericUpDown)control("octaveUpDown")).Value = 3;
                    ((ComboBox)control("pitchCombo")).SelectedItem = Pitch.E;
                    ((Button)control("addButton")).PerformClick();
                    ((ComboBox)control("pitchCombo")).SelectedItem = Pitch.G;
                    ((ComboBox)control("accentCombo")).SelectedItem = Accent.Sharp;
                    ((Button)control("addButton")).PerformClick();
                    ((Button)control("okButton")).PerformClick();
                });
                rig.find<Button>("greenChordButton").PerformClick();
                Wiimote guitar = rig.wiimote(0);
                guitar.WiimoteState.GuitarState.FretButtonState.Green = true;
                strum(guitar);
                // Octave 3 starts at 60, so 3E is 64 (40 hex) and 3G♯ is 68 (44 hex), sent in the
                // order they were added.
                Assert.Equal(new[] { "90 40 50", "90 44 50" }, rig.sent());
            }
        }

        [Fact]
        public void drumsPlayTheHitPadAndMinusSwitchesYellow() {
            using (Rig rig = new Rig("Drums")) {
                Wiimote drums = rig.wiimote(0);
                drums.WiimoteState.DrumsState.RedVelocity = 3;
                drums.WiimoteState.DrumsState.YellowVelocity = 3;
                hit(drums, true, false);
                hit(drums, false, false);
                // After Minus the yellow pad plays 2E (46). The second Minus comes before the
                // yellow release, yet the note-off still names 2E, matching its note-on.
                pressMinus(drums);
                hit(drums, false, true);
                pressMinus(drums);
                hit(drums, false, false);
                Assert.Equal(new[] { "90 26 40", "80 26 40", "90 2E 40", "80 2E 40" }, rig.sent());
            }
        }

        [Fact]
        public void drumEditorSetsPadNoteSensitivityAndSwitch() {
            using (Rig rig = new Rig("Drums")) {
                Wiimote drums = rig.wiimote(0);
                drums.WiimoteState.DrumsState.RedVelocity = 1;
                // Index 0 of the red list gives note 24 (36).
                rig.find<ComboBox>("redDropDown").SelectedIndex = 0;
                HScrollBar redScroll = rig.find<HScrollBar>("redScroll");
                redScroll.Value = 30;
                // Setting Value alone does not raise the Scroll event, so OnScroll is invoked by
                // reflection to apply the sensitivity; raw velocity 1 then comes out as 7C (124).
                typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(redScroll, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 30) });
                hit(drums, true, false);
                hit(drums, false, false);
                // Minus now switches the red pad, and the next red hit plays 2E (46) at the same
                // velocity.
                rig.find<ComboBox>("minusSwapsDropDown").SelectedIndex = (int)DrumPad.Red;
                pressMinus(drums);
                hit(drums, true, false);
                Assert.Equal(new[] { "90 24 7C", "80 24 7C", "90 2E 7C" }, rig.sent());
            }
        }

        [Fact]
        public void pluggingAnExtensionChangesTheTab() {
            using (Rig rig = new Rig("None")) {
                TabPage tab = rig.tabs()[0];
                Assert.Contains("Wiimote 1", tab.Controls[0].Controls[0].Text);
                // Each extension change replaces the editor inside the same tab rather than adding
                // a tab.
                rig.wiimote(0).SetExtension(ExtensionType.Guitar);
                Assert.Equal("WiimoteGuitarEditor", tab.Controls[0].Name);
                rig.wiimote(0).SetExtension(ExtensionType.Drums);
                Assert.Equal("WiimoteDrumEditor", tab.Controls[0].Name);
                rig.wiimote(0).SetExtension(ExtensionType.None);
                Assert.Equal("WiimoteEditor", tab.Controls[0].Name);
                Assert.Single(rig.tabs());
            }
        }

        [Fact]
        public void closingDisconnectsTheWiimotesAndClosesTheMidiDevice() {
            using (Rig rig = new Rig("Guitar,Drums")) {
                rig.Form.Close();
                // Opening device 0 succeeds here, so closing the window released it; a strum
                // afterwards sends nothing.
                new OutputDevice(0).Close();
                Wiimote guitar = rig.wiimote(0);
                guitar.WiimoteState.GuitarState.FretButtonState.Green = true;
                strum(guitar);
                Assert.Empty(rig.sent());
            }
        }
    }
}
