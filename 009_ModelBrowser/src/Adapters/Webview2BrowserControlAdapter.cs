/*
 * WebView2 counterparts of the adapters. Events reach the page as posted JSON web messages, and
 * callbacks run through the COM IDispatch helper.
 */
using System;
using System.Windows.Threading;
using Autodesk.UI.Windows.WebOnDesktop.Controls;
using Newtonsoft.Json;

namespace ModelBrowser.Adapters
{
    class Webview2BrowserControlAdapter : IBrowserControlAdapter
    {
        private readonly WebBrowserControl webview2Browser;

        internal Webview2BrowserControlAdapter(WebBrowserControl webBrowserControl)
        {
            webview2Browser = webBrowserControl ?? throw new ArgumentNullException();
        }

        public void HandleEvent(object eventStub, params object[] args)
        {
            // The stub is not used here. The arguments become a JSON array, so ("done", 3) is
            // posted as ["done",3], and no arguments are posted as [].
            string data = JsonConvert.SerializeObject(args);
            // Invoke runs synchronously on the control's dispatcher thread, so a caller on another
            // thread blocks until the message is posted.
            webview2Browser.Dispatcher.Invoke(() => { webview2Browser.PostWebMessage(data); }, DispatcherPriority.Normal);
        }

        public string Address
        {
            get => webview2Browser.Address;
            set => webview2Browser.Address = value;
        }
    }

    class Webview2JavaScriptCallbackAdapter : IJavaScriptCallbackAdpater
    {
        private readonly object callback;

        internal Webview2JavaScriptCallbackAdapter(object callback)
        {
            this.callback = callback ?? throw new ArgumentNullException();
        }

        /// <summary>
        /// True only when the object is a COM IDispatch; for any other object, ExecuteAsync does
        /// nothing.
        /// </summary>
        public bool CanExecute => ModelBrowser.WebView2.JavaScriptCallbackHelper.ImplementsIDispatch(callback);

        public void ExecuteAsync(params object[] args)
        {
            ModelBrowser.WebView2.JavaScriptCallbackHelper.Invoke(callback, args);
        }

    }
}
