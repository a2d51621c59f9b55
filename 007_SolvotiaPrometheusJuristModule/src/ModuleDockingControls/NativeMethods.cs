using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Perform the native method calling process.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Post message to window, that we want get WM_SYSCOMMAND 
        /// </summary>
        /// <param name="hWnd">Window handler</param>
        /// <param name="Msg">Message, should be WM_SYSCOMMAND</param>
        /// <param name="WParam">One of system commands, that we should pass to system</param>
        /// <param name="LParam">Additional information </param>
        [DllImport("user32.dll")]
        internal static extern bool PostMessage(IntPtr hWnd, uint Msg, UIntPtr WParam,
            IntPtr LParam);

        /// <summary>
        /// Release the mouse capture from a window in the current thread 
        /// and restores mouse input to the normal window. 
        /// </summary>
        /// <returns>if success</returns>
        [DllImport("user32.dll")]
        internal static extern bool ReleaseCapture();
    }
}
