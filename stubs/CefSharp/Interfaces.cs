// Stand-in for the embedded Chromium browser library's interfaces: browser, frame, handlers and
// the JavaScript callbacks a page hands to .NET.
using System.Collections.Generic;
using System.Threading.Tasks;
using CefSharp.Enums;

namespace CefSharp
{
    public interface IWebBrowser
    {
        string Address { get; set; }
    }

    public interface IBrowser
    {
        void Reload(bool ignoreCache = false);
    }

    public interface IFrame
    {
        bool IsMain { get; }
        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);
    }

    public interface IJavascriptCallback
    {
        bool CanExecute { get; }
        Task<JavascriptResponse> ExecuteAsync(params object[] parms);
    }

    public interface IDragData
    {
        bool IsFile { get; }
        IList<string> FileNames { get; }
    }

    public interface IDragHandler
    {
        bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask);
        void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IList<DraggableRegion> regions);
    }

    public interface IKeyboardHandler
    {
        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey);
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);
    }

    /// <summary>Context menus of the page.</summary>
    public interface IContextMenuHandler
    {
        /// <summary>
        /// CefSharp's RunContextMenu also takes the menu parameters, model and callback; this stub
        /// passes only browser and frame.
        /// </summary>
        bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);
    }

    /// <summary>Decides which addresses the page may load.</summary>
    public interface IRequestHandler
    {
        /// <summary>
        /// CefSharp passes an IRequest here rather than the address string.
        /// </summary>
        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string url, bool userGesture, bool isRedirect);
    }
}
