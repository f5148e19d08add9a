using System.Windows.Forms;
using WiimoteLib;

namespace lorvaren.vmc.Controller {
    /// <summary>
    /// Interface to model different extensions of the wiimote.
    /// </summary>
    public interface IWiimoteExtension {
        /// <summary>
        /// Retrieves access to the editor for the associated extension.
        /// </summary>
        UserControl getEditor();
        /// <summary>
        /// Event that triggers when a wiimote's state changes (button press, position, etc)
        /// </summary>
        /// <param name="sender">The Wiimote object that triggered this event.</param>
        /// <param name="args">The changed event arguments, which contain all the information about the new state of his Wiimote</param>
        void WiimoteStateChanged(object sender, WiimoteChangedEventArgs args);
    }
}
