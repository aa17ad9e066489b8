using System;
using System.Windows;
using System.Windows.Interop;

namespace BendingDetailsUI.Dialog
{
    /// <summary>
    /// Base of the part's settings dialogs: a window that can be owned by the host's main window.
    /// </summary>
    public class SettingsDialog : Window
    {
        public void SetParent(IntPtr ownerHandle)
        {
            new WindowInteropHelper(this).Owner = ownerHandle;
        }
    }
}
