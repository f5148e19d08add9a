/*
 * Shows a tab control with one page per ID; updateTab puts an editor control on the page named by
 * that ID, adding the page first if needed.
 */
using System.Windows.Forms;

namespace lorvaren.vmc.Editor
{
    public partial class VstEditor : UserControl
    {
        void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(408, 426);
            this.tabControl1.TabIndex = 0;
            // 
            // EditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "EditorControl";
            this.Size = new System.Drawing.Size(414, 430);
            this.ResumeLayout(false);

        }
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

        private TabControl tabControl1;

        public VstEditor()
        {
            InitializeComponent();
        }
        
        public void updateTab(string id, UserControl editor)
        {
            updateFunc d = delegate
            {
                foreach (TabPage tp in tabControl1.TabPages)
                {
                    // A matching page has its old contents cleared, so it holds only the new
                    // editor.
                    if (tp.Name == id)
                    {
                        tp.Controls.Clear();
                        tp.Controls.Add(editor);
                        return;
                    }
                }
                TabPage page = new TabPage(id);
                page.Name = id;
                tabControl1.TabPages.Add(page);
                page.Controls.Add(editor);
            };
            // Invoke runs the update synchronously on the control's UI thread, so updateTab can be
            // called from other threads.
            this.Invoke(d);
        }
        private delegate void updateFunc();
    }
}
