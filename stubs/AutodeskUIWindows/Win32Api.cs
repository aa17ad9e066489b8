// Stand-in for the host UI library's Win32Api: the window-message calls of user32 the add-ins make
// (Windows only: under Mono they fail where they are called).
using System;
using System.Runtime.InteropServices;

namespace Autodesk.UI.Windows
{
    public static class Win32Api
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
    }
}
