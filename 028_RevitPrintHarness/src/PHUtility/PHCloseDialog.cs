using System;
using System.Threading;

namespace Revit.PrintHarness.PHUtility
{
    /// <summary>
    /// Finds the dialogs the background host or its licensing process shows and closes them, so
    /// that nothing waits for a user who is not there.
    /// </summary>
    public static class PHCloseDialog
    {
        public enum ControlByID
        {
            // The id a dialog's static texts share.
            CTRLID_STATIC = 0xFFFF
        }

        public enum ButtonByID
        {
            IDCANCEL = 2,
            // Postpone on the host's registration reminder.
            IDC_Postpone = 1001
        }

        private const string Win32DialogClass = "#32770";
        // Dialogs of the host's ribbon user interface are WPF windows.
        private const string RibbonDialogClassPrefix = "HwndWrapper";

        /// <summary>
        /// A standard dialog of the process with a Cancel or Close button.
        /// </summary>
        public static IntPtr FindWantedWin32Dialog(int processId, int tryTimes)
        {
            return FindDialog(processId, tryTimes, delegate(IntPtr hWnd)
            {
                return WindowsNative.GetClassName(hWnd) == Win32DialogClass && FindCancelButton(hWnd) != IntPtr.Zero;
            });
        }

        public static IntPtr FindWantedRibbonDialog(int processId, int tryTimes)
        {
            return FindDialog(processId, tryTimes, delegate(IntPtr hWnd)
            {
                return WindowsNative.GetClassName(hWnd).StartsWith(RibbonDialogClassPrefix);
            });
        }

        public static IntPtr FindWantedLicenseDialog(int processId, int tryTimes)
        {
            return FindDialog(processId, tryTimes, delegate(IntPtr hWnd) { return true; });
        }

        public static bool IsModelUpgradeDialog(IntPtr hWnd)
        {
            return WindowsNative.GetWindowText(hWnd).IndexOf("Upgrade", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Clicks the dialog's Cancel or Close button.
        /// </summary>
        public static void CloseDialogProcess(IntPtr hWnd)
        {
            WindowsNative.SendMessage(FindCancelButton(hWnd), WindowsNative.BM_CLICK, IntPtr.Zero, IntPtr.Zero);
        }

        public static void CloseLicenseDialog(IntPtr hWnd)
        {
            if (IntPtr.Zero != hWnd)
            {
                WindowsNative.SendMessage(hWnd, WindowsNative.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Text of the dialog's control with this id; empty when there is none.
        /// </summary>
        public static string GetControlText(IntPtr hWnd, int controlId)
        {
            IntPtr control = WindowsNative.GetDlgItem(hWnd, controlId);
            return IntPtr.Zero == control ? string.Empty : WindowsNative.GetWindowText(control);
        }

        public static IntPtr FindButtonById(IntPtr hWnd, int buttonId)
        {
            return WindowsNative.GetDlgItem(hWnd, buttonId);
        }

        private static IntPtr FindCancelButton(IntPtr hWnd)
        {
            IntPtr button = FindButtonById(hWnd, (int)ButtonByID.IDCANCEL);
            return IntPtr.Zero != button ? button : WindowsNative.FindWindowEx(hWnd, IntPtr.Zero, "Button", "Close");
        }

        /// <summary>
        /// The first visible top-level window of the process that is wanted; looks again half a
        /// second later, up to tryTimes looks in all.
        /// </summary>
        private static IntPtr FindDialog(int processId, int tryTimes, Predicate<IntPtr> wanted)
        {
            for (int attempt = 0; attempt < tryTimes; attempt++)
            {
                if (attempt > 0)
                {
                    Thread.Sleep(500);
                }
                foreach (IntPtr hWnd in WindowsNative.FindMainWindowHandle(processId))
                {
                    if (WindowsNative.IsWindowVisible(hWnd) && wanted(hWnd))
                    {
                        return hWnd;
                    }
                }
            }
            return IntPtr.Zero;
        }
    }
}
