/*
 * A placeholder panel whose only child is a label naming the controller's ID and saying no guitar
 * or drum is plugged in; the controller is not kept once the text is built.
 */
using System.Drawing;
using System.Windows.Forms;
using lorvaren.vmc.Controller;

namespace lorvaren.vmc.Editor
{
    /// <summary>
    /// Editor of a Wiimote with no guitar or drum extension plugged in.
    /// </summary>
    internal class WiimoteEditor : UserControl
    {
        private Label messageLabel;
        public WiimoteEditor(IController controller)
        {
            this.messageLabel = new Label();
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Text = "No guitar or drum is plugged into " + controller.getID() + ".";
            this.Controls.Add(this.messageLabel);
            this.Name = "WiimoteEditor";
            this.Size = new Size(400, 400);
        }
    }
}
