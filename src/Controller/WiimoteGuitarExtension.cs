using System;
using System.Linq;
using WiimoteLib;
using System.Windows.Forms;

namespace lorvaren.vmc.Controller
{
    /// <summary>
    /// Maps guitar fret, slide, strum and extra-control input to MIDI messages on one channel. All
    /// state is kept per button index, so the GuitarKey values must stay within 0..10 and
    /// ExtraControl values within 0..2.
    /// </summary>
    public class WiimoteGuitarExtension : IWiimoteExtension
    {
            private int _channel;
            private float _whammyStart;
            private Interface.ControllerMediator _owner;

            private Wiimote _wm;
            /// <summary>
            /// Indexed by (int)GuitarKey: 0 is the open strum, 1..5 the frets and 6..10 the slide
            /// section.
            /// </summary>
            private IChord[] _buttonMap = new IChord[11];
            private bool[] _buttonState = new bool[11];
            /// <summary>
            /// The notes each key has sounded since it was pressed, so its release stops them even
            /// if an octave effect changed while it was held.
            /// </summary>
            private byte[][] _soundingNotes = new byte[11][];
            private bool _strumming = false;
            private bool _tapping = true;

            private static string[] _effectsNames = new string[] { "Dampen", "Sustain", "Softer", "Louder", "Octave Up", 
                "Octave Down", "Bend Up", "Bend Down"};

            /// <summary>
            /// Indexed by (int)ExtraControl.
            /// </summary>
            private Effect[] _extraMap = new Effect[] { Effect.BendDown, Effect.Dampen, Effect.OctaveUp};
            /// <summary>
            /// Whammy starts momentary, while minus and plus start as press-to-flip toggles.
            /// </summary>
            private bool[] _extraToggles = new bool[] { false, true, true };
            private bool[] _extraIsToggled = new bool[3];
            private bool[] _extraState = new bool[3];

            /// <summary>
            /// Indexed by (int)Effect. Its length must match the eight entries of _effectsNames,
            /// because the editor casts combo indices straight to Effect.
            /// </summary>
            private bool[] _effectsState = new bool[8];

            private Editor.WiimoteGuitarEditor _editor = null;
            public WiimoteGuitarExtension(Wiimote wiimote, Interface.ControllerMediator owner, int channel)
            {
                _channel = channel;
                _owner = owner;
                _wm = wiimote;
                // The bar's resting reading at connect time. Later bends are measured relative to
                // this baseline, not to zero.
                _whammyStart = _wm.WiimoteState.GuitarState.WhammyBar;
                initializeButtonArray();
            }

            public void initializeButtonArray()
            {
                //create default values
                setKeyMap(GuitarKey.OpenStrum, new Note(60));
                setKeyMap(GuitarKey.Green, new Note(62));
                setKeyMap(GuitarKey.Red, new Note(64));
                setKeyMap(GuitarKey.Yellow, new Note(67));
                setKeyMap(GuitarKey.Blue, new Note(69));
                setKeyMap(GuitarKey.Orange, new Note(72));
                setKeyMap(GuitarKey.GreenT, new Note(74));
                setKeyMap(GuitarKey.RedT, new Note(76));
                setKeyMap(GuitarKey.YellowT, new Note(79));
                setKeyMap(GuitarKey.BlueT, new Note(81));
                setKeyMap(GuitarKey.OrangeT, new Note(83));
            }
            //launches the ui for the user to map buttons
            public UserControl getEditor()
            {
                if (_editor == null)
                {
                    _editor = new Editor.WiimoteGuitarEditor(this);
                    _editor.Disposed += new EventHandler(DisposeEditor);
                }
                return _editor;
            }
            void DisposeEditor(Object sender, EventArgs args)
            {
                _editor = null;     
            }
            /// <summary>
            /// Effects are updated before the notes, so a note played in this report already uses
            /// the current octave, velocity and dampen state.
            /// </summary>
            public void WiimoteStateChanged(object sender, WiimoteChangedEventArgs args)
            {
                WiimoteState ws = args.WiimoteState;
                setWhammy();
                setEffectsState(ExtraControl.Plus, ws.GuitarState.ButtonState.Plus);
                setEffectsState(ExtraControl.Minus, ws.GuitarState.ButtonState.Minus);
                
                setNote(GuitarKey.Green, ws.GuitarState.FretButtonState.Green);
                setNote(GuitarKey.Red, ws.GuitarState.FretButtonState.Red);
                setNote(GuitarKey.Yellow, ws.GuitarState.FretButtonState.Yellow);
                setNote(GuitarKey.Blue, ws.GuitarState.FretButtonState.Blue);
                setNote(GuitarKey.Orange, ws.GuitarState.FretButtonState.Orange);
                setNote(GuitarKey.GreenT, ws.GuitarState.TouchbarState.Green);
                setNote(GuitarKey.RedT, ws.GuitarState.TouchbarState.Red);
                setNote(GuitarKey.YellowT, ws.GuitarState.TouchbarState.Yellow);
                setNote(GuitarKey.BlueT, ws.GuitarState.TouchbarState.Blue);
                setNote(GuitarKey.OrangeT, ws.GuitarState.TouchbarState.Orange);

                // Runs after every fret and slide key, because it reads their freshly stored
                // states.
                setOpenNoteStatus();

                //I'm not even going to bother emulating upstrums
                checkStrum(ws.GuitarState.ButtonState.StrumUp | ws.GuitarState.ButtonState.StrumDown);
            }
            public void setKeyMap(GuitarKey key, IChord newChord)
            {
                int pos = (int)key;
                _buttonMap[pos] = newChord;
            }
            /// <summary>
            /// Returns the chord's notes shifted by any active octave effects. An out-of-range key
            /// gives an empty array and sends nothing. A note that would leave 0..127 keeps its
            /// pitch, e.g. 120 stays 120 under OctaveUp.
            /// </summary>
            private byte[] mapKeyToNotes(GuitarKey key)
            {
                //account for the effects that can go into a chord.
                int pos = (int)key;
                if (pos < 0 || pos > 10)
                {
                    return new byte[0];
                }
                // The array is modified in place, so getMidiNotes must return a fresh array each
                // call; Chord's version does.
                byte[] chord = getChord(key).getMidiNotes(); //midi notes
                //do the octave checks here because otherwise we'd have to factor in BendDown versus
                //BendUp and it would get messy

                if (GetEffectState(Effect.OctaveUp))
                {   
                    for (int i = 0; i < chord.Length; i++)
                    {
                        int temp = chord[i] + 12;
                        if (temp < 128)
                        {
                            chord[i] = (byte)temp;
                        }
                    }
                }
                if (GetEffectState(Effect.OctaveDown))
                {
                    for (int i = 0; i < chord.Length; i++)
                    {
                        int temp = chord[i] - 12;
                        if (temp >= 0)
                        {
                            chord[i] = (byte)temp;
                        }
                    }
                }
                return chord;
            }
            /// <summary>
            /// Tracks the pressed state of one key. A newly pressed slide key sounds at once in
            /// tapping mode, while frets only sound on strum. A release sends note-off unless
            /// Sustain is active.
            /// </summary>
            private void setNote(GuitarKey key, bool newState)
            {
                int pos = (int)key;
        
                //this function  turns everything off if its no longer selected.
                //if it was selected, turn it on
                bool oldState = _buttonState[pos];
                //toggle state
                if (newState && !oldState)
                { //turn note on, fret is down              
                    // Keys 0..5 wait for checkStrum. Only slide keys play on touch.
                    if (pos > 5 && _tapping) //check for touchbar, also touchbar mode
                    {
                        byte[] chord = mapKeyToNotes(key);
                        byte velocity = getVelocity();
                        _soundingNotes[pos] = _soundingNotes[pos] == null ? chord : _soundingNotes[pos].Union(chord).ToArray();

                        foreach (byte value in chord)
                        {                          
                            _owner.sendNoteOn(value, velocity, _channel);
                            
                            //another check if we're dampening notes
                            if (GetEffectState(Effect.Dampen))
                            {
                                // With Dampen on, each note-off follows its note-on straight away,
                                // giving a short plucked note.
                                _owner.sendNoteOff(value, velocity, _channel);
                            }
                        }
                    }
                }
                else if (oldState && !newState && !GetEffectState(Effect.Sustain))
                { //turn note off, fret is lifted and sustaining is not engaged
                    // Release stops the notes that sounded. A key that never sounded falls back to
                    // its notes under the current octave state.
                    byte[] chord = _soundingNotes[pos] ?? mapKeyToNotes(key);
                    _soundingNotes[pos] = null;
                    byte velocity = getVelocity();
                    foreach (byte value in chord)
                    {
                        _owner.sendNoteOff(value, velocity, _channel);
                    }
                }
                _buttonState[pos] = newState;
            }
            /// <summary>
            /// In momentary mode the effect follows the button. In toggle mode only the press edge
            /// flips it, and holding or releasing leaves it as it is.
            /// </summary>
            private void setEffectsState(ExtraControl key, bool newState)
            {
                int pos = (int)key;
                bool oldState = _extraState[pos]; //check for toggle - must press then release for changed effect
                Effect effect = _extraMap[pos];
                bool toggle = _extraToggles[pos];
                bool isToggled = _extraIsToggled[pos];
                bool result = newState;
                _extraState[pos] = newState;
                if (toggle)
                {
                    if (newState && !oldState)
                    { //in this run, fret just got pushed down, so flip it
                        _extraIsToggled[pos] = !isToggled; //flip the state
                        result = !isToggled;
                    }
                    else
                    { //this run, return early.
                        return;
                    }

                }
                _effectsState[(int)effect] = result;
            }
            /// <summary>
            /// Base 80. Louder gives 110 and Softer gives 50. When both are on, Louder wins.
            /// </summary>
            private byte getVelocity()
            {
                byte velocity = 80;
                if (GetEffectState(Effect.Louder))
                {
                    velocity += 30;
                }
                else if (GetEffectState(Effect.Softer))
                {
                    velocity -= 30;
                }
                return velocity;
            }
            private void setWhammy()
            {
                
                // The value is read from the stored Wiimote state rather than from the event args.
                float current = _wm.WiimoteState.GuitarState.WhammyBar;
                float delta = current - _whammyStart;
                //check for toggle
                bool oldState = _extraState[(int)ExtraControl.WhammyBar];
                
                
                bool newState = true;
                // A dead zone of 0.1 above the baseline. Smaller movements count as released.
                if (delta < 0.1)
                {
                    newState = false;
                }
                Effect mapping = getExtraControlFunction(ExtraControl.WhammyBar);
                if (mapping != Effect.BendDown && mapping != Effect.BendUp)
                { //other effects follow the whammy's toggle setting, as plus and minus do
                    setEffectsState(ExtraControl.WhammyBar, newState);
                    return;
                }
                if (!newState && oldState)
                { //there's a change on this button, send an off command.
                    if (mapping == Effect.BendDown || mapping == Effect.BendUp)
                    { 
                        sendBendOff();
                    }

                    _effectsState[(int)getExtraControlFunction(ExtraControl.WhammyBar)] = false;
                }
                else if(newState)
                {
                    if (mapping == Effect.BendDown)
                    {
                        // Both bend directions subtract the dead zone, so the bend starts at zero
                        // right at the threshold.
                        sendBendOn((float)(delta - 0.1));
                    }
                    else if (mapping == Effect.BendUp)
                    {
                        sendBendOn(-(float)(delta - 0.1));
                    }
                    _effectsState[(int)getExtraControlFunction(ExtraControl.WhammyBar)] = true;
                }
                _extraState[(int)ExtraControl.WhammyBar] = newState;
                
            }
            private void sendBendOff()
            {
                //128 is the off position, but also when counting with a scale of 0 to 127.
                //send 0, with no adjustments.
                _owner.sendNoteBend(0, _channel);
            }
            /// <summary>
            /// midival = 127 - delta*64. For example, delta 0.5 gives 95. Values of 127 or more
            /// wrap through % 127, and negative values are clamped to 0.
            /// </summary>
            private void sendBendOn(float delta)
            {
                //to get the midi values...
                //subtract the real values (0 to 64, and normalized 0-1) from the range, times the variance factor,
                //this gives you a consistent, linear repsentation of the movement of the whammy bar.

                //128 bottom-out is negative while 64 is the median or 0, so set it approrpaitely.
                //128 top-out positive is only 63 deviation reach.
                //WARNING - make sure they don't go out of range.
                float midival = 127 - delta * 64;
                int midivalint = (int)(midival) % 127; //why % 127? because constant upper-bending of 127 is extreme and easy
                if (midivalint < 0)
                {
                    midivalint = 0;
                }
                _owner.sendNoteBend((byte)midivalint, _channel);
            }
            /// <summary>
            /// Sounds every held key once on the rising strum edge. Further reports during the same
            /// strum do nothing until the strum is released.
            /// </summary>
            private void checkStrum(bool strum)
            {
                if (!strum || _strumming)
                {
                    //if unstrumming, or in the middle of a strum, do nothing
                    _strumming = strum;
                    return;
                }
                //iterate through all notes
                //turn on the chords that are already pressed
                int range = _tapping ? 6 : 11;
                for (int i = 0; i < range; i++)
                {
                    if (!_buttonState[i]) //if the chord isn't pressed down, move on
                    {
                        continue;
                    }
                    byte[] chord = mapKeyToNotes((GuitarKey)i);
                    byte velocity = getVelocity();
                    _soundingNotes[i] = _soundingNotes[i] == null ? chord : _soundingNotes[i].Union(chord).ToArray();
                    
                    foreach (byte value in chord)
                    {
                        _owner.sendNoteOn(value, velocity, _channel);

                        //another check if we're dampening notes
                        if (GetEffectState(Effect.Dampen))
                        {
                            _owner.sendNoteOff(value, velocity, _channel);
                        }              
                    }
                }
                _strumming = strum;
            }
            /// <summary>
            /// Open strum (key 0) is held exactly when no fret or slide key is down, so strumming
            /// with no fret plays the open chord.
            /// </summary>
            private void setOpenNoteStatus()
            {
                //go through all the notes, and if none of them are on, then set the open area on.
                bool openstate = !(_buttonState[1] || _buttonState[2] || _buttonState[3] || _buttonState[4] || _buttonState[5]
                                    || _buttonState[6] || _buttonState[7] || _buttonState[8] || _buttonState[9] || _buttonState[10]);
                setNote(GuitarKey.OpenStrum, openstate);
            }
            public IChord getChord(GuitarKey key)
            {
                int pos = (int)key;
                return _buttonMap[pos];
            }
            public void setTapping(bool tapping)
            {
                _tapping = tapping;
            }
            public bool getTapping()
            {
                return _tapping;
            }
            public void setToggle(ExtraControl control, bool toggle)
            {
                _extraToggles[(int)control] = toggle;
            }
            public bool getToggle(ExtraControl control)
            {
                return _extraToggles[(int)control];
            }
            public static string[] getExtraFunctions()
            {
                return _effectsNames;
            }
            public Effect getExtraControlFunction(ExtraControl control)
            {
                return _extraMap[(int)control];
            }
            public void setExtraControlFunction(ExtraControl control, Effect value)
            {
                _extraMap[(int)control] = value;
            }
            private bool GetEffectState(Effect effect)
            {
                return _effectsState[(int)effect];
            }
            public static string[] getEffectNames()
            {
                return _effectsNames;
            }
    }
}
