/*
 * Declares the user32 window functions that Print Harness uses to send messages to windows, list
 * them, and read their class names and titles. FindMainWindowHandle runs EnumWindows over every
 * top-level window and keeps only the unowned windows of one process. The two string overloads
 * wrap the native calls of the same name in fixed-size buffers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Revit.PrintHarness.PHUtility
{
    /// <summary>
    /// The user32 window functions Print Harness drives the background host with.
    /// </summary>
    public static class WindowsNative
    {
        /// <summary>
        /// Asks a window to close, as its close box would.
        /// </summary>
        public const int WM_CLOSE = 0x0010;
        public const int WM_COMMAND = 0x0111;
        /// <summary>
        /// Makes a button act as though the user had clicked it.
        /// </summary>
        public const int BM_CLICK = 0x00F5;

        /// <summary>
        /// Called once for each window; returning false stops the enumeration early.
        /// </summary>
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Unlike PostMessage, which only queues the message, this call waits until the target
        /// window has handled it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int processId);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, int command);

        /// <summary>
        /// CharSet.Unicode binds to the wide-character entry point, so the count is in characters,
        /// not bytes.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder className, int count);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDlgItem(IntPtr hDlg, int id);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

        /// <summary>
        /// Top-level windows of the process, visible or not, that no other window owns.
        /// </summary>
        public static IntPtr[] FindMainWindowHandle(int processId)
        {
            // GW_OWNER asks GetWindow for the owner, and a zero result means the window has no
            // owner.
            const int GW_OWNER = 4;
            List<IntPtr> handles = new List<IntPtr>();
            try
            {
                // EnumWindows calls the delegate synchronously for each window, so the list is
                // complete once it returns.
                EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
                {
                    int windowProcessId;
                    GetWindowThreadProcessId(hWnd, out windowProcessId);
                    if (windowProcessId == processId && GetWindow(hWnd, GW_OWNER) == IntPtr.Zero)
                    {
                        handles.Add(hWnd);
                    }
                    // Returning true keeps the enumeration going past matches, so every window of
                    // the process is collected.
                    return true;
                }, IntPtr.Zero);
            }
            catch (Exception error) when (error is DllNotFoundException || error is EntryPointNotFoundException)
            {
                // Without user32's window functions (not Windows) there are no windows to find.
            }
            return handles.ToArray();
        }

        public static string GetClassName(IntPtr hWnd)
        {
            // Window class names are at most 256 characters long, so this buffer holds any class
            // name.
            StringBuilder className = new StringBuilder(256);
            GetClassName(hWnd, className, className.Capacity);
            return className.ToString();
        }

        public static string GetWindowText(IntPtr hWnd)
        {
            // Longer titles are cut to 511 characters plus the terminator.
            StringBuilder text = new StringBuilder(512);
            GetWindowText(hWnd, text, text.Capacity);
            return text.ToString();
        }
    }
}
