/*
 * Drives a drum extension on channel 0 by writing the Wiimote's drum state and handing it to the
 * extension's handler, then checks the messages sent, each three hex bytes: status with channel,
 * key and velocity. Default notes seen are Red 38 (0x26), Yellow 42 (0x2A) and Blue 48 (0x30).
 */
using System;
using lorvaren.vmc.Controller;
using WiimoteLib;
using Xunit;

namespace GHMidi.Tests {
    /// <summary>
    /// The drums' rules, on an extension driven report by report.
    /// </summary>
    public class DrumTests : IDisposable {
        private Rig _rig = new Rig();
        private Wiimote _wm = new Wiimote();
        private WiimoteDrumExtension _drums;

        public DrumTests() {
            _drums = new WiimoteDrumExtension(_wm, _rig.Mediator, 0);
            // Red and Yellow get a nonzero velocity reading before any hit; Blue gets one only in
            // the test that hits it.
            _wm.WiimoteState.DrumsState.RedVelocity = 1;
            _wm.WiimoteState.DrumsState.YellowVelocity = 1;
        }

        public void Dispose() {
            _rig.Dispose();
        }

        private string[] report() {
            // The Wiimote is never connected, so its own Report would send nothing; the handler is
            // called directly instead.
            _drums.WiimoteStateChanged(_wm, new WiimoteChangedEventArgs(_wm.WiimoteState));
            return _rig.sent();
        }

        /// <summary>
        /// Hits and releases a pad, and gives its note on.
        /// </summary>
        private string hit(ref bool pad) {
            pad = true;
            string[] sent = report();
            pad = false;
            report();
            // Only the hit's messages, the note on, are returned; the release's note off is
            // dropped.
            return sent[0];
        }

        private void press(ref bool button) {
            button = true;
            report();
            button = false;
            report();
        }

        [Fact]
        public void padSoundsOnlyOnHitAndReleaseEdges() {
            _wm.WiimoteState.DrumsState.Red = true;
            // A hit sends one note on (38 at velocity 106) and nothing while held; release sends
            // one note off with the same key and velocity.
            Assert.Equal(new[] { "90 26 6A" }, report());
            Assert.Empty(report());
            _wm.WiimoteState.DrumsState.Red = false;
            Assert.Equal(new[] { "80 26 6A" }, report());
            Assert.Empty(report());
        }

        [Fact]
        public void velocityFollowsSensitivityClampedTo0To30() {
            int[] sensitivities = { 0, 15, 30, 99, -5 };
            string[] notes = { "90 26 26", "90 26 6A", "90 26 7C", "90 26 7C", "90 26 26" };
            for (int i = 0; i < sensitivities.Length; i++) {
                // Sensitivity 0, 15 and 30 give velocity 38, 106 and 124; 99 and -5 act as 30 and
                // 0. Minus refuses a sensitivity.
                Assert.True(_drums.setSensitivity(DrumPad.Red, sensitivities[i]));
                Assert.Equal(notes[i], hit(ref _wm.WiimoteState.DrumsState.Red));
            }
            Assert.False(_drums.setSensitivity(DrumPad.Minus, 0));
        }

        [Fact]
        public void plusAndMinusToggleTheirSwitchPad() {
            press(ref _wm.WiimoteState.DrumsState.Minus);
            // Each Minus press flips Yellow between 46 (0x2E) and its own 42; each Plus press
            // flips Blue between 45 and 48.
            Assert.StartsWith("90 2E", hit(ref _wm.WiimoteState.DrumsState.Yellow));
            press(ref _wm.WiimoteState.DrumsState.Minus);
            Assert.StartsWith("90 2A", hit(ref _wm.WiimoteState.DrumsState.Yellow));
            _wm.WiimoteState.DrumsState.BlueVelocity = 1;
            press(ref _wm.WiimoteState.DrumsState.Plus);
            Assert.StartsWith("90 2D", hit(ref _wm.WiimoteState.DrumsState.Blue));
            press(ref _wm.WiimoteState.DrumsState.Plus);
            Assert.StartsWith("90 30", hit(ref _wm.WiimoteState.DrumsState.Blue));
        }

        [Fact]
        public void sharedSwitchPadPlaysTheLastToggledAlternate() {
            // With both switches on Yellow, the last press decides: Minus gives 46, Plus 45, Minus
            // again 46, not 42.
            Assert.True(_drums.remapPlusSwitch(DrumPad.Yellow));
            press(ref _wm.WiimoteState.DrumsState.Minus);
            Assert.StartsWith("90 2E", hit(ref _wm.WiimoteState.DrumsState.Yellow));
            press(ref _wm.WiimoteState.DrumsState.Plus);
            Assert.StartsWith("90 2D", hit(ref _wm.WiimoteState.DrumsState.Yellow));
            press(ref _wm.WiimoteState.DrumsState.Minus);
            Assert.StartsWith("90 2E", hit(ref _wm.WiimoteState.DrumsState.Yellow));
        }

        [Fact]
        public void remapButtonRefusesAPadIndexOutside0To7() {
            // Indexes 8 and -1 are refused and leave Red on 38; index 7 makes Red play the last
            // table note, 42.
            Assert.False(_drums.remapButton(DrumPad.Red, 8));
            Assert.False(_drums.remapButton(DrumPad.Red, -1));
            Assert.StartsWith("90 26", hit(ref _wm.WiimoteState.DrumsState.Red));
            Assert.True(_drums.remapButton(DrumPad.Red, 7));
            Assert.StartsWith("90 2A", hit(ref _wm.WiimoteState.DrumsState.Red));
        }

        [Fact]
        public void switchesTakeOnlyPlayablePads() {
            // Plus and Minus cannot be switch pads. Once the Minus switch moves from Yellow to
            // Red, Red plays its own 38 until the next Minus press turns it to 46.
            Assert.False(_drums.remapMinusSwitch(DrumPad.Minus));
            Assert.False(_drums.remapMinusSwitch(DrumPad.Plus));
            Assert.False(_drums.remapPlusSwitch(DrumPad.Minus));
            Assert.False(_drums.remapPlusSwitch(DrumPad.Plus));
            press(ref _wm.WiimoteState.DrumsState.Minus);
            Assert.StartsWith("90 2E", hit(ref _wm.WiimoteState.DrumsState.Yellow));
            Assert.True(_drums.remapMinusSwitch(DrumPad.Red));
            Assert.StartsWith("90 26", hit(ref _wm.WiimoteState.DrumsState.Red));
            press(ref _wm.WiimoteState.DrumsState.Minus);
            Assert.StartsWith("90 2E", hit(ref _wm.WiimoteState.DrumsState.Red));
        }
    }
}
