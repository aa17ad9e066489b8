/*
 * Wraps CefSharp objects behind the adapter interfaces, so callers can set the page address and
 * invoke page callbacks without using CefSharp types. Address reads and writes go straight to the
 * wrapped viewer's inner browser.
 */
using System;
using CefSharp;

namespace ModelBrowser.Adapters
{
    class CefBrowserControlAdapter : IBrowserControlAdapter
    {
        private readonly WebViewer cefBrowser;

        internal CefBrowserControlAdapter(WebViewer webViewer)
        {
            cefBrowser = webViewer ?? throw new ArgumentNullException();
        }

        public string Address
        {
            get => cefBrowser.browser.Address;
            set => cefBrowser.browser.Address = value;
        }

        public void HandleEvent(object eventStub, params object[] args)
        {
            // Anything that is not a CefSharp JavaScript callback that can still execute is
            // ignored. A matching callback is started without being awaited.
            if (eventStub is IJavascriptCallback callback && callback.CanExecute)
            {
                callback.ExecuteAsync(args);
            }
        }
    }

    class CefJavaScriptCallbackAdapter : IJavaScriptCallbackAdpater
    {
        private readonly IJavascriptCallback callback;

        internal CefJavaScriptCallbackAdapter(IJavascriptCallback callback)
        {
            this.callback = callback ?? throw new ArgumentNullException();
        }

        public bool CanExecute => callback.CanExecute;

        public async void ExecuteAsync(params object[] args)
        {
            JavascriptResponse response = await  callback.ExecuteAsync(args);
        }

    }
}
