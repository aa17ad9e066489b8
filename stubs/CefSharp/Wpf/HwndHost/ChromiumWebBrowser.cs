// Stand-in for the embedded Chromium browser library's WPF browser hosted in a native window
// (HwndHost): keeps its address, settings, handlers and bound objects; the browser draws into the
// host window it is given.
using System;
using System.Runtime.InteropServices;

namespace CefSharp.Wpf.HwndHost
{
    public class ChromiumWebBrowser : System.Windows.Interop.HwndHost, IWebBrowser
    {
        private IntPtr hwndHost;

        public string Address { get; set; }
        public BrowserSettings BrowserSettings { get; set; }
        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();
        public IContextMenuHandler MenuHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IDragHandler DragHandler { get; set; }

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            if (hwndHost == IntPtr.Zero)
                hwndHost = hwndParent.Handle;
            return new HandleRef(this, hwndHost);
        }

        protected override void DestroyWindowCore(HandleRef hwnd) => hwndHost = IntPtr.Zero;
    }
}
