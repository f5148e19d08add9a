/*
 * A dialog over one chord's notes: the list starts with the notes of the chord passed in, Add
 * appends a note built from the pitch, accent and octave controls, and Remove drops the selected
 * one. OK builds a fresh Chord from the list, top to bottom, hands it with the stored id to the
 * callback and closes; Cancel closes without calling back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lorvaren.vmc.Controller;

namespace lorvaren.vmc.Editor
{
    /// <summary>
    /// Dialog that edits the notes of one chord. OK hands a new Chord of the listed notes, in
    /// order, back through the callback with the id it was given.
    /// </summary>
    internal class ChordEditor : Form
    {
        private int _id;
        private returnChord _callback;
        private ListBox notesList;
        private ComboBox pitchCombo;
        private ComboBox accentCombo;
        private NumericUpDown octaveUpDown;
        private Button addButton;
        private Button removeButton;
        private Button okButton;
        private Button cancelButton;

        public ChordEditor(int id, IChord chord, returnChord callback)
        {
            // The id is not read here except to hand it back unchanged on OK.
            _id = id;
            _callback = callback;
            // Must run before the loops below, which fill controls it creates.
            InitializeComponent();
            foreach (Note note in chord.getNotes())
            {
                notesList.Items.Add(note);
            }
            foreach (Pitch pitch in Enum.GetValues(typeof(Pitch)))
            {
                pitchCombo.Items.Add(pitch);
            }
            foreach (Accent accent in Enum.GetValues(typeof(Accent)))
            {
                accentCombo.Items.Add(accent);
            }
            // Both combos are drop-down lists, so these starting picks keep Add's casts from
            // meeting a null selection.
            pitchCombo.SelectedItem = Pitch.C;
            accentCombo.SelectedItem = Accent.Natural;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            notesList.Items.Add(new Note((int)octaveUpDown.Value, (Pitch)pitchCombo.SelectedItem, (Accent)accentCombo.SelectedItem));
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so Remove then does nothing.
            if (notesList.SelectedIndex >= 0)
            {
                notesList.Items.RemoveAt(notesList.SelectedIndex);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Chord chord = new Chord();
            foreach (Note note in notesList.Items)
            {
                chord.addNote(note);
            }
            _callback(_id, chord);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.notesList = new ListBox();
            this.pitchCombo = new ComboBox();
            this.accentCombo = new ComboBox();
            this.octaveUpDown = new NumericUpDown();
            this.addButton = new Button();
            this.removeButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.octaveUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // notesList
            // 
            this.notesList.Location = new Point(12, 12);
            this.notesList.Name = "notesList";
            this.notesList.Size = new Size(120, 160);
            // 
            // pitchCombo
            // 
            this.pitchCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pitchCombo.Location = new Point(144, 12);
            this.pitchCombo.Name = "pitchCombo";
            this.pitchCombo.Size = new Size(75, 21);
            // 
            // accentCombo
            // 
            this.accentCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.accentCombo.Location = new Point(144, 39);
            this.accentCombo.Name = "accentCombo";
            this.accentCombo.Size = new Size(75, 21);
            // 
            // octaveUpDown
            // 
            this.octaveUpDown.Location = new Point(144, 66);
            this.octaveUpDown.Minimum = -2;
            this.octaveUpDown.Maximum = 8;
            this.octaveUpDown.Value = 3;
            this.octaveUpDown.Name = "octaveUpDown";
            this.octaveUpDown.Size = new Size(75, 20);
            // 
            // addButton
            // 
            this.addButton.Location = new Point(144, 92);
            this.addButton.Name = "addButton";
            this.addButton.Size = new Size(75, 23);
            this.addButton.Text = "Add";
            this.addButton.Click += new EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new Point(144, 121);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new Size(75, 23);
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new EventHandler(this.removeButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new Point(63, 184);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(144, 184);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // ChordEditor
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(231, 219);
            this.Controls.Add(this.notesList);
            this.Controls.Add(this.pitchCombo);
            this.Controls.Add(this.accentCombo);
            this.Controls.Add(this.octaveUpDown);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChordEditor";
            this.Text = "Edit Chord";
            ((System.ComponentModel.ISupportInitialize)(this.octaveUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
