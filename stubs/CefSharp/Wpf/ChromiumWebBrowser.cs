// Stand-in for the embedded Chromium browser library's WPF browser drawn off-screen into a WPF
// content control: keeps its address, handlers and bound objects.
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl, IWebBrowser
    {
        public string Address { get; set; }
        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();
        public IContextMenuHandler MenuHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IDragHandler DragHandler { get; set; }
    }
}
