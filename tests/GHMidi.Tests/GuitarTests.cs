/*
 * Drives a guitar extension on channel 0 by writing the Wiimote's guitar state and handing it to
 * the extension's handler, then checks the hex messages sent. By default the open strum is key 60
 * (0x3C), the green fret 62 (0x3E) and the green slide key 74 (0x4A), all at velocity 80 (0x50);
 * Plus starts as octave up and Minus as dampen, each turned on and off by a press.
 */
using System;
using System.Collections.Generic;
using lorvaren.vmc.Controller;
using WiimoteLib;
using Xunit;

namespace GHMidi.Tests {
    /// <summary>
    /// The guitar's rules, on an extension driven report by report.
    /// </summary>
    public class GuitarTests : IDisposable {
        private Rig _rig = new Rig();
        private Wiimote _wm = new Wiimote();
        private WiimoteGuitarExtension _guitar;

        public GuitarTests() {
            _guitar = new WiimoteGuitarExtension(_wm, _rig.Mediator, 0);
        }

        public void Dispose() {
            _rig.Dispose();
        }

        private string[] report() {
            _guitar.WiimoteStateChanged(_wm, new WiimoteChangedEventArgs(_wm.WiimoteState));
            return _rig.sent();
        }

        private string[] strum() {
            List<string> sent = new List<string>();
            // One strum is a press and a release; both reports' messages are returned together.
            _wm.WiimoteState.GuitarState.ButtonState.StrumDown = true;
            sent.AddRange(report());
            _wm.WiimoteState.GuitarState.ButtonState.StrumDown = false;
            sent.AddRange(report());
            return sent.ToArray();
        }

        private void press(ref bool button) {
            button = true;
            report();
            button = false;
            report();
        }

        [Fact]
        public void strumSoundsOncePerStrum() {
            _wm.WiimoteState.GuitarState.FretButtonState.Green = true;
            // Fretting alone sends nothing, a held strum sends no repeat, and a new strum replays
            // 62 with no note off before it.
            Assert.Empty(report());
            _wm.WiimoteState.GuitarState.ButtonState.StrumUp = true;
            Assert.Equal(new[] { "90 3E 50" }, report());
            Assert.Empty(report());
            _wm.WiimoteState.GuitarState.ButtonState.StrumUp = false;
            Assert.Empty(report());
            Assert.Equal(new[] { "90 3E 50" }, strum());
        }

        [Fact]
        public void fretReplacesTheOpenStrum() {
            Assert.Equal(new[] { "90 3C 50" }, strum());
            _wm.WiimoteState.GuitarState.FretButtonState.Green = true;
            // A strum with a different chord first turns off the sounding 60; lifting the fret
            // turns off 62 without a strum.
            Assert.Equal(new[] { "80 3C 50", "90 3E 50" }, strum());
            _wm.WiimoteState.GuitarState.FretButtonState.Green = false;
            Assert.Equal(new[] { "80 3E 50" }, report());
        }

        [Fact]
        public void keyOutsideTheElevenKeysIsRefused() {
            // Valid keys are 0..10; out-of-range keys throw, and the open strum still plays 60
            // afterwards.
            Assert.Throws<IndexOutOfRangeException>(() => _guitar.setKeyMap((GuitarKey)11, new Note(40)));
            Assert.Throws<IndexOutOfRangeException>(() => _guitar.getChord((GuitarKey)(-1)));
            Assert.Equal(new[] { "90 3C 50" }, strum());
        }

        [Fact]
        public void slideKeysSoundOnTouchOnlyWhenTapping() {
            _wm.WiimoteState.GuitarState.TouchbarState.Green = true;
            // Tapping is on by default: a touch sounds 74 at once, a strum adds nothing, and
            // letting go sends its note off.
            Assert.Equal(new[] { "90 4A 50" }, report());
            Assert.Empty(strum());
            _wm.WiimoteState.GuitarState.TouchbarState.Green = false;
            Assert.Equal(new[] { "80 4A 50" }, report());

            _guitar.setTapping(false);
            _wm.WiimoteState.GuitarState.TouchbarState.Green = true;
            // With tapping off, a touch sends only a note off for 60, and the slide note waits for
            // a strum.
            Assert.Equal(new[] { "80 3C 50" }, report());
            Assert.Equal(new[] { "90 4A 50" }, strum());
        }

        [Fact]
        public void octaveShiftsKeepNotesWithin0To127() {
            Chord chord = new Chord();
            chord.addNote(new Note(5));
            chord.addNote(new Note(62));
            chord.addNote(new Note(120));
            _guitar.setKeyMap(GuitarKey.Green, chord);
            _guitar.setExtraControlFunction(ExtraControl.Minus, Effect.OctaveDown);
            _wm.WiimoteState.GuitarState.FretButtonState.Green = true;
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Plus);
            // Octave up adds 12: 5 and 62 become 17 and 74, while 120 would pass 127 and stays.
            // Octave down takes 12: 62 and 120 become 50 and 108, while 5 stays.
            Assert.Equal(new[] { "90 11 50", "90 4A 50", "90 78 50" }, strum());
            // This press turns octave up off before Minus turns octave down on.
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Plus);
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Minus);
            Assert.Equal(new[] { "90 05 50", "90 32 50", "90 6C 50" }, strum());
        }

        [Fact]
        public void dampenCutsEachNoteAndSustainHoldsIt() {
            _wm.WiimoteState.GuitarState.FretButtonState.Green = true;
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Minus);
            // Dampen sends each note off in the same strum as its note on.
            Assert.Equal(new[] { "90 3E 50", "80 3E 50" }, strum());

            // This press turns dampen off before Minus gets Sustain; the next press turns Sustain
            // on, so lifting the fret sends no note off.
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Minus);
            _guitar.setExtraControlFunction(ExtraControl.Minus, Effect.Sustain);
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Minus);
            Assert.Equal(new[] { "90 3E 50" }, strum());
            _wm.WiimoteState.GuitarState.FretButtonState.Green = false;
            Assert.Empty(report());
        }

        [Fact]
        public void louderWinsOverSofter() {
            _guitar.setExtraControlFunction(ExtraControl.Plus, Effect.Louder);
            _guitar.setExtraControlFunction(ExtraControl.Minus, Effect.Softer);
            _wm.WiimoteState.GuitarState.FretButtonState.Green = true;
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Minus);
            // Softer takes velocity 80 down to 50; with it still on, Louder gives 110.
            Assert.Equal(new[] { "90 3E 32" }, strum());
            press(ref _wm.WiimoteState.GuitarState.ButtonState.Plus);
            Assert.Equal(new[] { "90 3E 6E" }, strum());
        }

        [Fact]
        public void effectsToggleOnPressOrFollowTheControl() {
            _wm.WiimoteState.GuitarState.FretButtonState.Green = true;
            togglesOrFollows(ExtraControl.Plus);
            // Plus leaves octave up before the whammy takes it, so only the whammy moves the
            // octave in the second pass.
            _guitar.setExtraControlFunction(ExtraControl.Plus, Effect.BendUp);
            _guitar.setExtraControlFunction(ExtraControl.WhammyBar, Effect.OctaveUp);
            togglesOrFollows(ExtraControl.WhammyBar);
        }

        /// <summary>
        /// With the control on OctaveUp: a toggle flips on each press, else the effect lasts while
        /// the control is held.
        /// </summary>
        private void togglesOrFollows(ExtraControl control) {
            // As a toggle, 74 stays after release until a second press and release brings back 62;
            // otherwise 74 lasts only while held.
            foreach (bool toggle in new[] { true, false }) {
                _guitar.setToggle(control, toggle);
                setControl(control, true);
                Assert.Equal(new[] { "90 4A 50" }, strum());
                setControl(control, false);
                Assert.Equal(new[] { toggle ? "90 4A 50" : "90 3E 50" }, strum());
                if (toggle) {
                    setControl(control, true);
                    setControl(control, false);
                    Assert.Equal(new[] { "90 3E 50" }, strum());
                }
            }
        }

        private void setControl(ExtraControl control, bool on) {
            if (control == ExtraControl.Plus) {
                _wm.WiimoteState.GuitarState.ButtonState.Plus = on;
            } else {
                // 0.6 counts as the whammy held and 0 as released.
                _wm.WiimoteState.GuitarState.WhammyBar = on ? 0.6f : 0f;
            }
            report();
        }

        [Fact]
        public void whammyBendsThePitchWheelPastItsDeadZone() {
            _wm.WiimoteState.GuitarState.WhammyBar = 0.05f;
            // 0.05 is inside the dead zone and sends nothing. At 0.6 the wheel value is 31 (0x1F),
            // below the centre 64 (0x40) sent at rest; after BendUp the same pull gives 96 (0x60),
            // above it.
            Assert.Empty(report());
            _wm.WiimoteState.GuitarState.WhammyBar = 0.6f;
            Assert.Equal(new[] { "E0 00 1F" }, report());
            _wm.WiimoteState.GuitarState.WhammyBar = 0f;
            Assert.Equal(new[] { "E0 00 40" }, report());
            _guitar.setExtraControlFunction(ExtraControl.WhammyBar, Effect.BendUp);
            _wm.WiimoteState.GuitarState.WhammyBar = 0.6f;
            Assert.Equal(new[] { "E0 00 60" }, report());
        }
    }
}
