/*
 * Pre-creates a Win32 "static" child window and stores it in the CefSharp HwndHost browser's
 * private host-window field before the base class builds its window, so the base finds that field
 * already set.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ModelBrowser.HwndHost
{
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public class ChromiumWebBrowser : CefSharp.Wpf.HwndHost.ChromiumWebBrowser
    {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int HOST_ID = 0x00000002;
        private const int WM_ERASEBKGND = 0x0014;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int dwExStyle, string lpszClassName, string lpszWindowName, int style, int x, int y, int width, int height,
            IntPtr hwndParent, IntPtr hMenu, IntPtr hInst, [MarshalAs(UnmanagedType.AsAny)] object pvParam);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hwnd, out RECT lpRect);

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // Depends on the base type having a private instance field named "hwndHost" that holds
            // an IntPtr.
            FieldInfo hwndHostField = typeof(ChromiumWebBrowser).BaseType.GetField("hwndHost", BindingFlags.Instance | BindingFlags.NonPublic);
            IntPtr hwndHost = (IntPtr)hwndHostField.GetValue(this);
            if (hwndHost == IntPtr.Zero)
            {
                // Created only while the field is still zero, so later builds keep the existing
                // window. It is a visible child of the WPF parent, clips its children, has control
                // id 2 and is sized 7680 by 4320.
                IntPtr hostWindow = CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN, 0, 0, 7680, 4320,
                    hwndParent.Handle, (IntPtr)HOST_ID, IntPtr.Zero, 0);
                hwndHostField.SetValue(this, hostWindow);
            }

            return base.BuildWindowCore(hwndParent);
        }
    }
}
