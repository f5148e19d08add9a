using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;  

namespace lorvaren.vmc.Editor {
    /// <summary>
    /// Holds Win32 calls used to embed windows within editor controls.
    /// </summary>
    static class NativeMethods {
        /// <summary>
        /// Sets the parent of the child window.
        /// </summary>
        /// <param name="child">The handle to the child window</param>
        /// <param name="newParent">The handle to the new parent window</param>
        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr child, IntPtr newParent);
    }
}
