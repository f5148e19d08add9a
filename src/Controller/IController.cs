/*
 * Abstract base for controllers: each one supplies an editor control and a Close step, and carries
 * a settable string ID.
 */
using System.Windows.Forms;

namespace lorvaren.vmc.Controller
{
    public abstract class IController
    {
        public abstract UserControl getEditor();
        public abstract void Close();
        
        public string getID()
        {
            return _id;
        }

        public void setID(string id)
        {
            _id = id;
        }
        private string _id = "";
    }
}
