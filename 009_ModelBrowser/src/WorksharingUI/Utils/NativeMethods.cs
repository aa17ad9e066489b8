using System;
using System.Runtime.InteropServices;

namespace ModelBrowser.WorksharingUI.Utils
{
    /// <summary>The user32 calls the collaboration windows use to disable the owner and drop the system menu.</summary>
    internal static class NativeMethods
    {
        internal const int GWL_STYLE = -16;
        internal const int WS_SYSMENU = 0x80000;

        [DllImport("user32.dll")]
        internal static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("user32.dll")]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
