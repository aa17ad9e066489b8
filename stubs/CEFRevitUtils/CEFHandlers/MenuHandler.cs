// Stand-in for the browser utilities' context-menu handler: the host's pages show no context menu.
using CefSharp;

namespace CEFRevitUtils
{
    /// <summary>The browser handlers, nested in one class as the callers name them (CEFHandlers.X).</summary>
    public static partial class CEFHandlers
    {
        public class MenuHandler : IContextMenuHandler
        {
            public bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame) => true;
        }
    }
}
