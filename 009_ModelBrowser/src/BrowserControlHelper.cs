using System.Windows.Controls;
using ModelBrowser.Adapters;

namespace ModelBrowser
{
    /// <summary>
    /// Create an adapter to wrap underlying web browsing control: WebView / WebView2.
    /// </summary>
    internal static class BrowserControlHelper
    {
        /// <summary>
        /// The adapter is chosen from the control's runtime type. Any other control, or null, gives
        /// null, so callers must null-check the result.
        /// </summary>
        public static IBrowserControlAdapter CreateControlAdapter(ContentControl browserCtrl)
        {
            if (browserCtrl is WebViewer browser)
            {
                return new CefBrowserControlAdapter(browser);
            }
            else if (browserCtrl is Autodesk.UI.Windows.WebOnDesktop.Controls.WebBrowserControl webview2control)
            {
                return new Webview2BrowserControlAdapter(webview2control);
            }
            return null;
        }

        /// <summary>
        /// Any non-null callback that is not a CefSharp callback is treated as a WebView2 callback.
        /// </summary>
        private static IJavaScriptCallbackAdpater CreateJavaScriptCallbackAdapter(object callback)
        {
            if (callback is CefSharp.IJavascriptCallback cefCallback)
            {
                return new CefJavaScriptCallbackAdapter(cefCallback);
            }
            else if (callback != null)
            {
                return new Webview2JavaScriptCallbackAdapter(callback);
            }
            return null;
        }

        /// <summary>
        /// The async execution is not awaited, so the page callback runs later and its outcome is
        /// not observed here. Null or non-executable callbacks are skipped silently.
        /// </summary>
        public static void InvokeJavaScriptCallback(object callback, params object[] args)
        {
            var javascriptCallback = CreateJavaScriptCallbackAdapter(callback);

            if (javascriptCallback != null && javascriptCallback.CanExecute)
            {
                javascriptCallback.ExecuteAsync(args);
            }
        }


        /// <summary>
        /// Create a browser to embed webpage to Revit.
        /// A debug mode is provided to turn on webview2.
        /// </summary>
        /// <returns>A user control which wraps different kinds of browsers.</returns>
        public static UserControl CreateBrowser()
        {
            // WebView2 is used only when this debug mode is set. Otherwise the CefSharp-based
            // WebViewer is created.
            if (UIFrameworkServices.DebugModeService.isDebugModeEnabled("SwitchRevitHomeToWebview2"))
            {
                return WebView2Browser.CreateBrowser();
            }
            else
            {
                return new WebViewer();
            }
        }
    }
}
