using System;
using System.Windows.Forms;

namespace lorvaren.vmc.Editor
{
    internal partial class WiimoteDrumEditor : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiimoteDrumEditor));
            this.sensitivityPanel = new System.Windows.Forms.Panel();
            this.pedalScroll = new System.Windows.Forms.HScrollBar();
            this.pedalSensitivityLabel = new System.Windows.Forms.Label();
            this.yellowSensitivityLabel = new System.Windows.Forms.Label();
            this.orangeSensitivityLabel = new System.Windows.Forms.Label();
            this.yellowScroll = new System.Windows.Forms.HScrollBar();
            this.orangeScroll = new System.Windows.Forms.HScrollBar();
            this.redScroll = new System.Windows.Forms.HScrollBar();
            this.redSensitivityLabel = new System.Windows.Forms.Label();
            this.blueSensitivityLabel = new System.Windows.Forms.Label();
            this.greenSensitivityLabel = new System.Windows.Forms.Label();
            this.blueScroll = new System.Windows.Forms.HScrollBar();
            this.greenScroll = new System.Windows.Forms.HScrollBar();
            this.sensitivityGroup = new System.Windows.Forms.GroupBox();
            this.pedalDropDown = new System.Windows.Forms.ComboBox();
            this.plusSwapsDropDown = new System.Windows.Forms.ComboBox();
            this.plusMinusLabel2 = new System.Windows.Forms.Label();
            this.plusMinusLabel3 = new System.Windows.Forms.Label();
            this.plusMinusLabel1 = new System.Windows.Forms.Label();
            this.minusToDropDown = new System.Windows.Forms.ComboBox();
            this.plusToDropDown = new System.Windows.Forms.ComboBox();
            this.yellowDropDown = new System.Windows.Forms.ComboBox();
            this.orangeDropDown = new System.Windows.Forms.ComboBox();
            this.redDropDown = new System.Windows.Forms.ComboBox();
            this.blueDropDown = new System.Windows.Forms.ComboBox();
            this.greenDropDown = new System.Windows.Forms.ComboBox();
            this.minusSwapsDropDown = new System.Windows.Forms.ComboBox();
            this.sensitivityPanel.SuspendLayout();
            this.sensitivityGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // sensitivityPanel
            // 
            this.sensitivityPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sensitivityPanel.Controls.Add(this.greenScroll);
            this.sensitivityPanel.Controls.Add(this.blueScroll);
            this.sensitivityPanel.Controls.Add(this.greenSensitivityLabel);
            this.sensitivityPanel.Controls.Add(this.blueSensitivityLabel);
            this.sensitivityPanel.Controls.Add(this.redSensitivityLabel);
            this.sensitivityPanel.Controls.Add(this.redScroll);
            this.sensitivityPanel.Controls.Add(this.orangeScroll);
            this.sensitivityPanel.Controls.Add(this.yellowScroll);
            this.sensitivityPanel.Controls.Add(this.orangeSensitivityLabel);
            this.sensitivityPanel.Controls.Add(this.yellowSensitivityLabel);
            this.sensitivityPanel.Controls.Add(this.pedalSensitivityLabel);
            this.sensitivityPanel.Controls.Add(this.pedalScroll);
            this.sensitivityPanel.Location = new System.Drawing.Point(6, 27);
            this.sensitivityPanel.Name = "sensitivityPanel";
            this.sensitivityPanel.Size = new System.Drawing.Size(381, 100);
            this.sensitivityPanel.TabIndex = 0;
            // 
            // pedalScroll
            // 
            this.pedalScroll.LargeChange = 5;
            this.pedalScroll.Location = new System.Drawing.Point(98, 7);
            this.pedalScroll.Maximum = 30;
            this.pedalScroll.Name = "pedalScroll";
            this.pedalScroll.Size = new System.Drawing.Size(79, 21);
            this.pedalScroll.TabIndex = 1;
            this.pedalScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pedalScroll_Scroll);
            // 
            // pedalSensitivityLabel
            // 
            this.pedalSensitivityLabel.AutoSize = true;
            this.pedalSensitivityLabel.Location = new System.Drawing.Point(8, 7);
            this.pedalSensitivityLabel.Name = "pedalSensitivityLabel";
            this.pedalSensitivityLabel.Size = new System.Drawing.Size(49, 20);
            this.pedalSensitivityLabel.TabIndex = 2;
            this.pedalSensitivityLabel.Text = "Pedal";
            // 
            // yellowSensitivityLabel
            // 
            this.yellowSensitivityLabel.AutoSize = true;
            this.yellowSensitivityLabel.Location = new System.Drawing.Point(8, 37);
            this.yellowSensitivityLabel.Name = "yellowSensitivityLabel";
            this.yellowSensitivityLabel.Size = new System.Drawing.Size(55, 20);
            this.yellowSensitivityLabel.TabIndex = 3;
            this.yellowSensitivityLabel.Text = "Yellow";
            // 
            // orangeSensitivityLabel
            // 
            this.orangeSensitivityLabel.AutoSize = true;
            this.orangeSensitivityLabel.Location = new System.Drawing.Point(7, 68);
            this.orangeSensitivityLabel.Name = "orangeSensitivityLabel";
            this.orangeSensitivityLabel.Size = new System.Drawing.Size(62, 20);
            this.orangeSensitivityLabel.TabIndex = 4;
            this.orangeSensitivityLabel.Text = "Orange";
            // 
            // yellowScroll
            // 
            this.yellowScroll.LargeChange = 5;
            this.yellowScroll.Location = new System.Drawing.Point(98, 37);
            this.yellowScroll.Maximum = 30;
            this.yellowScroll.Name = "yellowScroll";
            this.yellowScroll.Size = new System.Drawing.Size(79, 21);
            this.yellowScroll.TabIndex = 5;
            this.yellowScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.yellowScroll_Scroll);
            // 
            // orangeScroll
            // 
            this.orangeScroll.LargeChange = 5;
            this.orangeScroll.Location = new System.Drawing.Point(97, 70);
            this.orangeScroll.Maximum = 30;
            this.orangeScroll.Name = "orangeScroll";
            this.orangeScroll.Size = new System.Drawing.Size(79, 19);
            this.orangeScroll.TabIndex = 6;
            this.orangeScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.orangeScroll_Scroll);
            // 
            // redScroll
            // 
            this.redScroll.LargeChange = 5;
            this.redScroll.Location = new System.Drawing.Point(290, 7);
            this.redScroll.Maximum = 30;
            this.redScroll.Name = "redScroll";
            this.redScroll.Size = new System.Drawing.Size(79, 21);
            this.redScroll.TabIndex = 7;
            this.redScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.RedScroll_Scroll);
            // 
            // redSensitivityLabel
            // 
            this.redSensitivityLabel.AutoSize = true;
            this.redSensitivityLabel.Location = new System.Drawing.Point(223, 7);
            this.redSensitivityLabel.Name = "redSensitivityLabel";
            this.redSensitivityLabel.Size = new System.Drawing.Size(39, 20);
            this.redSensitivityLabel.TabIndex = 8;
            this.redSensitivityLabel.Text = "Red";
            // 
            // blueSensitivityLabel
            // 
            this.blueSensitivityLabel.AutoSize = true;
            this.blueSensitivityLabel.Location = new System.Drawing.Point(223, 37);
            this.blueSensitivityLabel.Name = "blueSensitivityLabel";
            this.blueSensitivityLabel.Size = new System.Drawing.Size(41, 20);
            this.blueSensitivityLabel.TabIndex = 9;
            this.blueSensitivityLabel.Text = "Blue";
            // 
            // greenSensitivityLabel
            // 
            this.greenSensitivityLabel.AutoSize = true;
            this.greenSensitivityLabel.Location = new System.Drawing.Point(222, 68);
            this.greenSensitivityLabel.Name = "greenSensitivityLabel";
            this.greenSensitivityLabel.Size = new System.Drawing.Size(54, 20);
            this.greenSensitivityLabel.TabIndex = 10;
            this.greenSensitivityLabel.Text = "Green";
            // 
            // blueScroll
            // 
            this.blueScroll.LargeChange = 5;
            this.blueScroll.Location = new System.Drawing.Point(290, 37);
            this.blueScroll.Maximum = 30;
            this.blueScroll.Name = "blueScroll";
            this.blueScroll.Size = new System.Drawing.Size(79, 21);
            this.blueScroll.TabIndex = 11;
            this.blueScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.blueScroll_Scroll);
            // 
            // greenScroll
            // 
            this.greenScroll.LargeChange = 5;
            this.greenScroll.Location = new System.Drawing.Point(289, 70);
            this.greenScroll.Maximum = 30;
            this.greenScroll.Name = "greenScroll";
            this.greenScroll.Size = new System.Drawing.Size(79, 19);
            this.greenScroll.TabIndex = 12;
            this.greenScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.greenScroll_Scroll);
            // 
            // sensitivityGroup
            // 
            this.sensitivityGroup.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityGroup.Controls.Add(this.sensitivityPanel);
            this.sensitivityGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sensitivityGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensitivityGroup.ForeColor = System.Drawing.Color.Maroon;
            this.sensitivityGroup.Location = new System.Drawing.Point(4, 264);
            this.sensitivityGroup.Name = "sensitivityGroup";
            this.sensitivityGroup.Size = new System.Drawing.Size(393, 133);
            this.sensitivityGroup.TabIndex = 24;
            this.sensitivityGroup.TabStop = false;
            this.sensitivityGroup.Text = "Sensitivity";
            // 
            // pedalDropDown
            // 
            this.pedalDropDown.FormattingEnabled = true;
            this.pedalDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.pedalDropDown.Location = new System.Drawing.Point(24, 111);
            this.pedalDropDown.Name = "pedalDropDown";
            this.pedalDropDown.Size = new System.Drawing.Size(58, 21);
            this.pedalDropDown.TabIndex = 7;
            this.pedalDropDown.SelectedIndexChanged += new System.EventHandler(this.pedalDropDown_SelectedIndexChanged);
            // 
            // plusSwapsDropDown
            // 
            this.plusSwapsDropDown.FormattingEnabled = true;
            this.plusSwapsDropDown.Items.AddRange((object[])lorvaren.vmc.Controller.WiimoteDrumExtension.getPadNames());
            this.plusSwapsDropDown.Location = new System.Drawing.Point(276, 29);
            this.plusSwapsDropDown.Name = "plusSwapsDropDown";
            this.plusSwapsDropDown.Size = new System.Drawing.Size(67, 21);
            this.plusSwapsDropDown.TabIndex = 9;
            this.plusSwapsDropDown.SelectedIndexChanged += new System.EventHandler(this.plusSwapsDropDown_SelectedIndexChanged);
            // 
            // plusMinusLabel2
            // 
            this.plusMinusLabel2.AutoSize = true;
            this.plusMinusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.plusMinusLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plusMinusLabel2.Location = new System.Drawing.Point(224, 32);
            this.plusMinusLabel2.Name = "plusMinusLabel2";
            this.plusMinusLabel2.Size = new System.Drawing.Size(40, 13);
            this.plusMinusLabel2.TabIndex = 12;
            this.plusMinusLabel2.Text = "Toggle";
            // 
            // plusMinusLabel3
            // 
            this.plusMinusLabel3.AutoSize = true;
            this.plusMinusLabel3.BackColor = System.Drawing.Color.Transparent;
            this.plusMinusLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plusMinusLabel3.Location = new System.Drawing.Point(236, 59);
            this.plusMinusLabel3.Name = "plusMinusLabel3";
            this.plusMinusLabel3.Size = new System.Drawing.Size(20, 13);
            this.plusMinusLabel3.TabIndex = 13;
            this.plusMinusLabel3.Text = "To";
            // 
            // plusMinusLabel1
            // 
            this.plusMinusLabel1.AutoSize = true;
            this.plusMinusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.plusMinusLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plusMinusLabel1.Location = new System.Drawing.Point(194, 11);
            this.plusMinusLabel1.Name = "plusMinusLabel1";
            this.plusMinusLabel1.Size = new System.Drawing.Size(100, 13);
            this.plusMinusLabel1.TabIndex = 14;
            this.plusMinusLabel1.Text = "MINUS  and  PLUS";
            // 
            // minusToDropDown
            // 
            this.minusToDropDown.DisplayMember = "Pad 1";
            this.minusToDropDown.FormattingEnabled = true;
            this.minusToDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.minusToDropDown.Location = new System.Drawing.Point(172, 56);
            this.minusToDropDown.Name = "minusToDropDown";
            this.minusToDropDown.Size = new System.Drawing.Size(58, 21);
            this.minusToDropDown.TabIndex = 15;
            this.minusToDropDown.SelectedIndexChanged += new System.EventHandler(this.MinusToDropDown_SelectedIndexChanged);
            // 
            // plusToDropDown
            // 
            this.plusToDropDown.FormattingEnabled = true;
            this.plusToDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.plusToDropDown.Location = new System.Drawing.Point(264, 56);
            this.plusToDropDown.Name = "plusToDropDown";
            this.plusToDropDown.Size = new System.Drawing.Size(58, 21);
            this.plusToDropDown.TabIndex = 16;
            this.plusToDropDown.SelectedIndexChanged += new System.EventHandler(this.plusToDropDown_SelectedIndexChanged);
            // 
            // yellowDropDown
            // 
            this.yellowDropDown.FormattingEnabled = true;
            this.yellowDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.yellowDropDown.Location = new System.Drawing.Point(134, 117);
            this.yellowDropDown.Name = "yellowDropDown";
            this.yellowDropDown.Size = new System.Drawing.Size(58, 21);
            this.yellowDropDown.TabIndex = 17;
            this.yellowDropDown.SelectedIndexChanged += new System.EventHandler(this.yellowDropDown_SelectedIndexChanged);
            // 
            // orangeDropDown
            // 
            this.orangeDropDown.FormattingEnabled = true;
            this.orangeDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.orangeDropDown.Location = new System.Drawing.Point(302, 118);
            this.orangeDropDown.Name = "orangeDropDown";
            this.orangeDropDown.Size = new System.Drawing.Size(58, 21);
            this.orangeDropDown.TabIndex = 18;
            this.orangeDropDown.SelectedIndexChanged += new System.EventHandler(this.orangeDropDown_SelectedIndexChanged);
            // 
            // redDropDown
            // 
            this.redDropDown.FormattingEnabled = true;
            this.redDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.redDropDown.Location = new System.Drawing.Point(121, 206);
            this.redDropDown.Name = "redDropDown";
            this.redDropDown.Size = new System.Drawing.Size(58, 21);
            this.redDropDown.TabIndex = 19;
            this.redDropDown.SelectedIndexChanged += new System.EventHandler(this.redDropDown_SelectedIndexChanged);
            // 
            // blueDropDown
            // 
            this.blueDropDown.FormattingEnabled = true;
            this.blueDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.blueDropDown.Location = new System.Drawing.Point(216, 180);
            this.blueDropDown.Name = "blueDropDown";
            this.blueDropDown.Size = new System.Drawing.Size(58, 21);
            this.blueDropDown.TabIndex = 20;
            this.blueDropDown.SelectedIndexChanged += new System.EventHandler(this.blueDropDown_SelectedIndexChanged);
            // 
            // greenDropDown
            // 
            this.greenDropDown.FormattingEnabled = true;
            this.greenDropDown.Items.AddRange(new object[] {
            "Pad 1",
            "Pad 2",
            "Pad 3",
            "Pad 4",
            "Pad 5",
            "Pad 6",
            "Pad 7",
            "Pad 8"});
            this.greenDropDown.Location = new System.Drawing.Point(313, 206);
            this.greenDropDown.Name = "greenDropDown";
            this.greenDropDown.Size = new System.Drawing.Size(58, 21);
            this.greenDropDown.TabIndex = 21;
            this.greenDropDown.SelectedIndexChanged += new System.EventHandler(this.greenDropDown_SelectedIndexChanged);
            // 
            // minusSwapsDropDown
            // 
            this.minusSwapsDropDown.FormattingEnabled = true;
            this.minusSwapsDropDown.Items.AddRange((object[])lorvaren.vmc.Controller.WiimoteDrumExtension.getPadNames());
            this.minusSwapsDropDown.Location = new System.Drawing.Point(151, 29);
            this.minusSwapsDropDown.Name = "minusSwapsDropDown";
            this.minusSwapsDropDown.Size = new System.Drawing.Size(67, 21);
            this.minusSwapsDropDown.TabIndex = 22;
            this.minusSwapsDropDown.SelectedIndexChanged += new System.EventHandler(this.minusSwapsDropDown_SelectedIndexChanged);
            // 
            // WiimoteDrumEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.sensitivityGroup);
            this.Controls.Add(this.minusSwapsDropDown);
            this.Controls.Add(this.greenDropDown);
            this.Controls.Add(this.blueDropDown);
            this.Controls.Add(this.redDropDown);
            this.Controls.Add(this.orangeDropDown);
            this.Controls.Add(this.yellowDropDown);
            this.Controls.Add(this.plusToDropDown);
            this.Controls.Add(this.minusToDropDown);
            this.Controls.Add(this.plusMinusLabel1);
            this.Controls.Add(this.plusMinusLabel3);
            this.Controls.Add(this.plusMinusLabel2);
            this.Controls.Add(this.plusSwapsDropDown);
            this.Controls.Add(this.pedalDropDown);
            this.Name = "WiimoteDrumEditor";
            this.Size = new System.Drawing.Size(400, 400);
            this.sensitivityPanel.ResumeLayout(false);
            this.sensitivityPanel.PerformLayout();
            this.sensitivityGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private lorvaren.vmc.Controller.WiimoteDrumExtension _controller;

        private System.Windows.Forms.Panel sensitivityPanel;
        private System.Windows.Forms.HScrollBar greenScroll;
        private System.Windows.Forms.HScrollBar blueScroll;
        private System.Windows.Forms.Label greenSensitivityLabel;
        private System.Windows.Forms.Label blueSensitivityLabel;
        private System.Windows.Forms.Label redSensitivityLabel;
        private System.Windows.Forms.HScrollBar redScroll;
        private System.Windows.Forms.HScrollBar orangeScroll;
        private System.Windows.Forms.HScrollBar yellowScroll;
        private System.Windows.Forms.Label orangeSensitivityLabel;
        private System.Windows.Forms.Label yellowSensitivityLabel;
        private System.Windows.Forms.Label pedalSensitivityLabel;
        private System.Windows.Forms.HScrollBar pedalScroll;
        private System.Windows.Forms.GroupBox sensitivityGroup;

        private System.Windows.Forms.ComboBox pedalDropDown;

        private System.Windows.Forms.ComboBox plusSwapsDropDown;
        private System.Windows.Forms.Label plusMinusLabel2;
        private System.Windows.Forms.Label plusMinusLabel3;
        private System.Windows.Forms.Label plusMinusLabel1;
        private System.Windows.Forms.ComboBox minusToDropDown;
        private System.Windows.Forms.ComboBox plusToDropDown;
        private System.Windows.Forms.ComboBox yellowDropDown;
        private System.Windows.Forms.ComboBox orangeDropDown;
        private System.Windows.Forms.ComboBox redDropDown;
        private System.Windows.Forms.ComboBox blueDropDown;
        private System.Windows.Forms.ComboBox greenDropDown;
        private System.Windows.Forms.ComboBox minusSwapsDropDown;


        public WiimoteDrumEditor(lorvaren.vmc.Controller.WiimoteDrumExtension controller)
        {
            _controller = controller;
            InitializeComponent();
        }

        private void pedalDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Pedal, pedalDropDown.SelectedIndex);
        }

        private void redDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Red, redDropDown.SelectedIndex);
        }

        private void blueDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Blue, blueDropDown.SelectedIndex);
        }

        private void greenDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Green, greenDropDown.SelectedIndex);
        }

        private void yellowDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Yellow, yellowDropDown.SelectedIndex);
        }

        private void orangeDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Orange, orangeDropDown.SelectedIndex);
        }

        private void MinusToDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Minus, minusToDropDown.SelectedIndex);
        }

        private void plusToDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapButton(lorvaren.vmc.Controller.DrumPad.Plus, plusToDropDown.SelectedIndex);
        }
        
        private void minusSwapsDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapMinusSwitch((lorvaren.vmc.Controller.DrumPad)minusSwapsDropDown.SelectedIndex);
        }

        private void plusSwapsDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_controller != null) _controller.remapPlusSwitch((lorvaren.vmc.Controller.DrumPad)plusSwapsDropDown.SelectedIndex);
        }

        private void pedalScroll_Scroll(object sender, ScrollEventArgs e)
        {
            if (_controller != null) _controller.setSensitivity(lorvaren.vmc.Controller.DrumPad.Pedal, e.NewValue);
        }

        private void RedScroll_Scroll(object sender, ScrollEventArgs e)
        {
            if (_controller != null) _controller.setSensitivity(lorvaren.vmc.Controller.DrumPad.Red, e.NewValue);
        }

        private void blueScroll_Scroll(object sender, ScrollEventArgs e)
        {
            if (_controller != null) _controller.setSensitivity(lorvaren.vmc.Controller.DrumPad.Blue, e.NewValue);
        }

        private void greenScroll_Scroll(object sender, ScrollEventArgs e)
        {
            if (_controller != null) _controller.setSensitivity(lorvaren.vmc.Controller.DrumPad.Green, e.NewValue);
        }

        private void yellowScroll_Scroll(object sender, ScrollEventArgs e)
        {
            if (_controller != null) _controller.setSensitivity(lorvaren.vmc.Controller.DrumPad.Yellow, e.NewValue);
        }

        private void orangeScroll_Scroll(object sender, ScrollEventArgs e)
        {
            if (_controller != null) _controller.setSensitivity(lorvaren.vmc.Controller.DrumPad.Orange, e.NewValue);
        }
    }
}
