using System.Windows.Controls;
using Autodesk.UI.Windows.WebOnDesktop.Controls;

namespace ModelBrowser
{
    /// <summary>
    /// The home page in a WebView2 browser (under the WebView2 debug mode): HostApp is the
    /// page's host object and receives the dispatched events, which it posts to the page.
    /// </summary>
    internal static class WebView2Browser
    {
        public static UserControl CreateBrowser()
        {
            WebBrowserControl control = new WebBrowserControl { Name = "HomeWebView2" };
            HostApp hostApp = new HostApp(control);
            EventDispatcher.Instance.AddObserver(hostApp);
            control.WebView.CoreWebView2InitializationCompleted += (s, e) =>
            {
                if (e.IsSuccess)
                {
                    control.WebView.CoreWebView2.AddHostObjectToScript("HostApp", hostApp);
                }
            };
            control.Address = AddressHelper.GetHomePageUrl();
            return control;
        }
    }
}
