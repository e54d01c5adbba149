using System.Runtime.InteropServices;

namespace VisualizadorCabecera
{
    internal static class NativeMethods
    {
        /// <summary>
        /// kernel32's SetThreadExecutionState: sets the thread's power requirements and returns
        /// the previous state, or zero on failure.
        /// </summary>
        [DllImport("kernel32")]
        internal static extern uint SetThreadExecutionState(uint esFlags);
    }
}
