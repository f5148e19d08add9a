/*
 * Hosts a guitar controller's settings screen. WinFormsWrapper creates a UserControl lazily and
 * can place it inside a native window by handle. WiimoteGuitarEditor reads the controller's
 * mappings once when it is built, then each event handler writes a change straight back to the
 * controller, with no local copy. The chord buttons open a modal ChordEditor, which returns the
 * edited chord through a callback into setKeyMap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sanford.Multimedia.Midi;

namespace lorvaren.vmc.Editor
{
    /// <summary>
    /// Holds at most one control at a time; Instance, Open and GetBounds each create it on first
    /// use.
    /// </summary>
    internal class WinFormsWrapper<T> where T : UserControl, new()
    {
        private T _instance;
        private void EnsureInstance()
        {
            if (_instance == null)
            {
                _instance = new T();
                _instance.CreateControl();
            }
        }

        public T Instance
        {
            get
            {
                EnsureInstance();
                return _instance;
            }
        }

        public void Open(IntPtr hWnd)
        {
            EnsureInstance();
            // Reading Handle creates the window if it doesn't exist yet, so there is always a
            // handle to reparent under hWnd.
            NativeMethods.SetParent(_instance.Handle, hWnd);

            _instance.Show();
        }

        public void GetBounds(out Rectangle rect)
        {
            EnsureInstance();

            rect = _instance.Bounds;
        }

        /// <summary>
        /// Disposes the control and clears the field, so a later Instance, Open or GetBounds builds
        /// a fresh one; a second Close does nothing.
        /// </summary>
        public void Close()
        {
            if (_instance != null)
            {
                _instance.Dispose();
                _instance = null;
            }
        }
    }
    
    internal class WiimoteGuitarEditor : UserControl
    {
        private Controller.WiimoteGuitarExtension _controller;
        private Button greenChordButton;
        private Button orangeChordButton;
        private Button blueChordButton;
        private Button yellowChordButton;
        private Button redChordButton;
        private Button redTChordButton;
        private Button yellowTChordButton;
        private Button blueTChordButton;
        private Button orangeTChordButton;
        private Button greenTChordButton;
        private ComboBox plusCombo;
        private ComboBox minusCombo;
        private ComboBox whammyCombo;
        private Button openChordButton;
        private GroupBox groupBox1;
        private IContainer components = null;
        public WiimoteGuitarEditor(Controller.WiimoteGuitarExtension controller)
        {
            _controller = controller;
            // InitializeComponent must run first, because initValues fills and sets the controls
            // it creates.
            InitializeComponent();
            initValues();
        }
        private void initValues()
        {            
            // Items must be added before SelectedIndex is set, or the assignment below would be
            // out of range.
            plusCombo.Items.AddRange(Controller.WiimoteGuitarExtension.getEffectNames());
            minusCombo.Items.AddRange(Controller.WiimoteGuitarExtension.getEffectNames());
            whammyCombo.Items.AddRange(Controller.WiimoteGuitarExtension.getEffectNames());

            // The list index is the Effect value cast to int, so the effect names must stay in the
            // same order as Effect. Setting the index fires the change handler, which writes the
            // same value back to the controller.
            plusCombo.SelectedIndex = (int)_controller.getExtraControlFunction(Controller.ExtraControl.Plus);
            minusCombo.SelectedIndex = (int)_controller.getExtraControlFunction(Controller.ExtraControl.Minus);
            whammyCombo.SelectedIndex = (int)_controller.getExtraControlFunction(Controller.ExtraControl.WhammyBar);

            // Setting Checked fires CheckedChanged only when the value differs; the handler then
            // stores the same value again.
            minusToggle.Checked = _controller.getToggle(Controller.ExtraControl.Minus);
            plusToggle.Checked = _controller.getToggle(Controller.ExtraControl.Plus);
            whammyToggle.Checked = _controller.getToggle(Controller.ExtraControl.WhammyBar);
            tappingToggle.Checked = _controller.getTapping();
        }
        private void setChord(int id, Controller.IChord newChord)
        {
            _controller.setKeyMap((Controller.GuitarKey)id, newChord);
        }
        private void invokeChordEditor(Controller.GuitarKey id)
        {
            // The dialog gets the key's number, its current chord and setChord as callback;
            // setChord casts the number it receives back to GuitarKey.
            ChordEditor editor = new ChordEditor((int)id, _controller.getChord(id), new returnChord(setChord));
            // A modal dialog, so the new chord is applied through the callback before this
            // returns. A closed modal dialog is only hidden, so it is disposed here.
            editor.ShowDialog();
            editor.Dispose();
        }

        /// <summary>
        /// Each chord button edits one GuitarKey; the T buttons are the slide-section keys.
        /// </summary>
        private void openChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.OpenStrum);
        }

        private void greenChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.Green);
        }

        private void redChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.Red);
        }

        private void yellowChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.Yellow);
        }

        private void blueChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.Blue);
        }

        private void orangeChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.Orange);
        }

        private void greenTChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.GreenT);
        }

        private void redTChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.RedT);
        }

        private void yellowTChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.YellowT);
        }

        private void blueTChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.BlueT);
        }

        private void orangeTChordButton_Click(object sender, EventArgs e)
        {
            invokeChordEditor(Controller.GuitarKey.OrangeT);
        }

        /// <summary>
        /// The controller reads _extraToggles on every state update, so a change applies at the
        /// next press.
        /// </summary>
        private void whammyToggle_CheckedChanged(object sender, EventArgs e)
        {
            _controller.setToggle(Controller.ExtraControl.WhammyBar, whammyToggle.Checked);
        }

        private void toggleMinus_CheckedChanged(object sender, EventArgs e)
        {
            _controller.setToggle(Controller.ExtraControl.Minus, minusToggle.Checked);
        }

        private void togglePlus_CheckedChanged(object sender, EventArgs e)
        {
            _controller.setToggle(Controller.ExtraControl.Plus, plusToggle.Checked);
        }

        /// <summary>
        /// The cast index selects the Effect this control triggers from the next state update on.
        /// </summary>
        private void whammyCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            _controller.setExtraControlFunction(Controller.ExtraControl.WhammyBar, (Controller.Effect)whammyCombo.SelectedIndex);
        }

        private void minusCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            _controller.setExtraControlFunction(Controller.ExtraControl.Minus, (Controller.Effect)minusCombo.SelectedIndex);
        }

        private void comboPlus_SelectedIndexChanged(object sender, EventArgs e)
        {
            _controller.setExtraControlFunction(Controller.ExtraControl.Plus, (Controller.Effect)plusCombo.SelectedIndex);
        }

        private void tappingToggle_CheckedChanged(object sender, EventArgs e)
        {
            // With tapping on, touching a slide key sounds it at once and a strum plays keys 0 to
            // 5; with it off, a strum plays all 11 keys.
            _controller.setTapping(tappingToggle.Checked);
        }
        /// <summary>
        /// Disposing raises Disposed, which the controller uses to drop its cached editor so
        /// getEditor builds a new one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Puts the five slide-key buttons and the tapping box in panel1 inside groupBox1. Layout
        /// is suspended while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiimoteGuitarEditor));
            this.greenChordButton = new System.Windows.Forms.Button();
            this.orangeChordButton = new System.Windows.Forms.Button();
            this.blueChordButton = new System.Windows.Forms.Button();
            this.yellowChordButton = new System.Windows.Forms.Button();
            this.redChordButton = new System.Windows.Forms.Button();
            this.redTChordButton = new System.Windows.Forms.Button();
            this.yellowTChordButton = new System.Windows.Forms.Button();
            this.blueTChordButton = new System.Windows.Forms.Button();
            this.orangeTChordButton = new System.Windows.Forms.Button();
            this.greenTChordButton = new System.Windows.Forms.Button();
            this.plusCombo = new System.Windows.Forms.ComboBox();
            this.minusCombo = new System.Windows.Forms.ComboBox();
            this.whammyCombo = new System.Windows.Forms.ComboBox();
            this.openChordButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tappingToggle = new System.Windows.Forms.CheckBox();
            this.plusToggle = new System.Windows.Forms.CheckBox();
            this.whammyToggle = new System.Windows.Forms.CheckBox();
            this.minusToggle = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // greenChordButton
            // 
            this.greenChordButton.Location = new System.Drawing.Point(312, 47);
            this.greenChordButton.Name = "greenChordButton";
            this.greenChordButton.Size = new System.Drawing.Size(75, 23);
            this.greenChordButton.TabIndex = 0;
            this.greenChordButton.Text = "Edit Chord";
            this.greenChordButton.UseVisualStyleBackColor = true;
            this.greenChordButton.Click += new System.EventHandler(this.greenChordButton_Click);
            // 
            // orangeChordButton
            // 
            this.orangeChordButton.Location = new System.Drawing.Point(312, 163);
            this.orangeChordButton.Name = "orangeChordButton";
            this.orangeChordButton.Size = new System.Drawing.Size(75, 23);
            this.orangeChordButton.TabIndex = 1;
            this.orangeChordButton.Text = "Edit Chord";
            this.orangeChordButton.UseVisualStyleBackColor = true;
            this.orangeChordButton.Click += new System.EventHandler(this.orangeChordButton_Click);
            // 
            // blueChordButton
            // 
            this.blueChordButton.Location = new System.Drawing.Point(312, 134);
            this.blueChordButton.Name = "blueChordButton";
            this.blueChordButton.Size = new System.Drawing.Size(75, 23);
            this.blueChordButton.TabIndex = 2;
            this.blueChordButton.Text = "Edit Chord";
            this.blueChordButton.UseVisualStyleBackColor = true;
            this.blueChordButton.Click += new System.EventHandler(this.blueChordButton_Click);
            // 
            // yellowChordButton
            // 
            this.yellowChordButton.Location = new System.Drawing.Point(312, 105);
            this.yellowChordButton.Name = "yellowChordButton";
            this.yellowChordButton.Size = new System.Drawing.Size(75, 23);
            this.yellowChordButton.TabIndex = 3;
            this.yellowChordButton.Text = "Edit Chord";
            this.yellowChordButton.UseVisualStyleBackColor = true;
            this.yellowChordButton.Click += new System.EventHandler(this.yellowChordButton_Click);
            // 
            // redChordButton
            // 
            this.redChordButton.Location = new System.Drawing.Point(312, 76);
            this.redChordButton.Name = "redChordButton";
            this.redChordButton.Size = new System.Drawing.Size(75, 23);
            this.redChordButton.TabIndex = 4;
            this.redChordButton.Text = "Edit Chord";
            this.redChordButton.UseVisualStyleBackColor = true;
            this.redChordButton.Click += new System.EventHandler(this.redChordButton_Click);
            // 
            // redTChordButton
            // 
            this.redTChordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.redTChordButton.Location = new System.Drawing.Point(43, 32);
            this.redTChordButton.Name = "redTChordButton";
            this.redTChordButton.Size = new System.Drawing.Size(75, 23);
            this.redTChordButton.TabIndex = 14;
            this.redTChordButton.Text = "Edit Chord";
            this.redTChordButton.UseVisualStyleBackColor = true;
            this.redTChordButton.Click += new System.EventHandler(this.redTChordButton_Click);
            // 
            // yellowTChordButton
            // 
            this.yellowTChordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yellowTChordButton.Location = new System.Drawing.Point(43, 61);
            this.yellowTChordButton.Name = "yellowTChordButton";
            this.yellowTChordButton.Size = new System.Drawing.Size(75, 23);
            this.yellowTChordButton.TabIndex = 13;
            this.yellowTChordButton.Text = "Edit Chord";
            this.yellowTChordButton.UseVisualStyleBackColor = true;
            this.yellowTChordButton.Click += new System.EventHandler(this.yellowTChordButton_Click);
            // 
            // blueTChordButton
            // 
            this.blueTChordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blueTChordButton.Location = new System.Drawing.Point(43, 90);
            this.blueTChordButton.Name = "blueTChordButton";
            this.blueTChordButton.Size = new System.Drawing.Size(75, 23);
            this.blueTChordButton.TabIndex = 12;
            this.blueTChordButton.Text = "Edit Chord";
            this.blueTChordButton.UseVisualStyleBackColor = true;
            this.blueTChordButton.Click += new System.EventHandler(this.blueTChordButton_Click);
            // 
            // orangeTChordButton
            // 
            this.orangeTChordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orangeTChordButton.Location = new System.Drawing.Point(43, 119);
            this.orangeTChordButton.Name = "orangeTChordButton";
            this.orangeTChordButton.Size = new System.Drawing.Size(75, 23);
            this.orangeTChordButton.TabIndex = 11;
            this.orangeTChordButton.Text = "Edit Chord";
            this.orangeTChordButton.UseVisualStyleBackColor = true;
            this.orangeTChordButton.Click += new System.EventHandler(this.orangeTChordButton_Click);
            // 
            // greenTChordButton
            // 
            this.greenTChordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.greenTChordButton.Location = new System.Drawing.Point(43, 3);
            this.greenTChordButton.Name = "greenTChordButton";
            this.greenTChordButton.Size = new System.Drawing.Size(75, 23);
            this.greenTChordButton.TabIndex = 10;
            this.greenTChordButton.Text = "Edit Chord";
            this.greenTChordButton.UseVisualStyleBackColor = true;
            this.greenTChordButton.Click += new System.EventHandler(this.greenTChordButton_Click);
            // 
            // plusCombo
            // 
            this.plusCombo.FormattingEnabled = true;
            this.plusCombo.Location = new System.Drawing.Point(9, 343);
            this.plusCombo.Name = "plusCombo";
            this.plusCombo.Size = new System.Drawing.Size(93, 21);
            this.plusCombo.TabIndex = 20;
            this.plusCombo.SelectedIndexChanged += new System.EventHandler(this.comboPlus_SelectedIndexChanged);
            // 
            // minusCombo
            // 
            this.minusCombo.FormattingEnabled = true;
            this.minusCombo.Location = new System.Drawing.Point(24, 242);
            this.minusCombo.Name = "minusCombo";
            this.minusCombo.Size = new System.Drawing.Size(93, 21);
            this.minusCombo.TabIndex = 22;
            this.minusCombo.SelectedIndexChanged += new System.EventHandler(this.minusCombo_SelectedIndexChanged);
            // 
            // whammyCombo
            // 
            this.whammyCombo.FormattingEnabled = true;
            this.whammyCombo.Location = new System.Drawing.Point(42, 146);
            this.whammyCombo.Name = "whammyCombo";
            this.whammyCombo.Size = new System.Drawing.Size(93, 21);
            this.whammyCombo.TabIndex = 24;
            this.whammyCombo.SelectedIndexChanged += new System.EventHandler(this.whammyCombo_SelectedIndexChanged);
            // 
            // openChordButton
            // 
            this.openChordButton.Location = new System.Drawing.Point(312, 18);
            this.openChordButton.Name = "openChordButton";
            this.openChordButton.Size = new System.Drawing.Size(75, 23);
            this.openChordButton.TabIndex = 28;
            this.openChordButton.Text = "Edit Chord";
            this.openChordButton.UseVisualStyleBackColor = true;
            this.openChordButton.Click += new System.EventHandler(this.openChordButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(261, 195);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(138, 204);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Slide Section";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.redTChordButton);
            this.panel1.Controls.Add(this.greenTChordButton);
            this.panel1.Controls.Add(this.orangeTChordButton);
            this.panel1.Controls.Add(this.blueTChordButton);
            this.panel1.Controls.Add(this.yellowTChordButton);
            this.panel1.Controls.Add(this.tappingToggle);
            this.panel1.Location = new System.Drawing.Point(6, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(126, 172);
            this.panel1.TabIndex = 0;
            // 
            // tappingToggle
            // 
            this.tappingToggle.AutoSize = true;
            this.tappingToggle.Checked = true;
            this.tappingToggle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tappingToggle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tappingToggle.Location = new System.Drawing.Point(18, 149);
            this.tappingToggle.Name = "tappingToggle";
            this.tappingToggle.Size = new System.Drawing.Size(79, 21);
            this.tappingToggle.TabIndex = 15;
            this.tappingToggle.Text = "Tapping";
            this.tappingToggle.UseVisualStyleBackColor = true;
            this.tappingToggle.CheckedChanged += new System.EventHandler(this.tappingToggle_CheckedChanged);
            // 
            // plusToggle
            // 
            this.plusToggle.AutoSize = true;
            this.plusToggle.BackColor = System.Drawing.Color.Transparent;
            this.plusToggle.Location = new System.Drawing.Point(9, 370);
            this.plusToggle.Name = "plusToggle";
            this.plusToggle.Size = new System.Drawing.Size(92, 17);
            this.plusToggle.TabIndex = 30;
            this.plusToggle.Text = "Act as Toggle";
            this.plusToggle.UseVisualStyleBackColor = false;
            this.plusToggle.CheckedChanged += new System.EventHandler(this.togglePlus_CheckedChanged);
            // 
            // whammyToggle
            // 
            this.whammyToggle.AutoSize = true;
            this.whammyToggle.BackColor = System.Drawing.Color.Transparent;
            this.whammyToggle.Location = new System.Drawing.Point(42, 173);
            this.whammyToggle.Name = "whammyToggle";
            this.whammyToggle.Size = new System.Drawing.Size(97, 17);
            this.whammyToggle.TabIndex = 31;
            this.whammyToggle.Text = "Acts as Toggle";
            this.whammyToggle.UseVisualStyleBackColor = false;
            this.whammyToggle.CheckedChanged += new System.EventHandler(this.whammyToggle_CheckedChanged);
            // 
            // minusToggle
            // 
            this.minusToggle.AutoSize = true;
            this.minusToggle.BackColor = System.Drawing.Color.Transparent;
            this.minusToggle.Location = new System.Drawing.Point(24, 268);
            this.minusToggle.Name = "minusToggle";
            this.minusToggle.Size = new System.Drawing.Size(97, 17);
            this.minusToggle.TabIndex = 32;
            this.minusToggle.Text = "Acts as Toggle";
            this.minusToggle.UseVisualStyleBackColor = false;
            this.minusToggle.CheckedChanged += new System.EventHandler(this.toggleMinus_CheckedChanged);
            // 
            // WiimoteGuitarEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.minusToggle);
            this.Controls.Add(this.whammyToggle);
            this.Controls.Add(this.plusToggle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.openChordButton);
            this.Controls.Add(this.whammyCombo);
            this.Controls.Add(this.minusCombo);
            this.Controls.Add(this.plusCombo);
            this.Controls.Add(this.redChordButton);
            this.Controls.Add(this.yellowChordButton);
            this.Controls.Add(this.blueChordButton);
            this.Controls.Add(this.orangeChordButton);
            this.Controls.Add(this.greenChordButton);
            this.Name = "WiimoteGuitarEditor";
            this.Size = new System.Drawing.Size(400, 400);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// These are declared after InitializeComponent but assigned inside it, so initValues can
        /// read them.
        /// </summary>
        private CheckBox tappingToggle;
        private CheckBox plusToggle;
        private CheckBox whammyToggle;
        private CheckBox minusToggle;
        private Panel panel1;
    }
}
