// Stand-in for the host UI library's WebBrowserControl: a user control holding a WebView2 browser;
// the address is the browser's source and messages go to the page through WebView2's web messages.
using System;
using System.Windows.Controls;

namespace Autodesk.UI.Windows.WebOnDesktop.Controls
{
    public class WebBrowserControl : UserControl
    {
        private readonly Microsoft.Web.WebView2.Wpf.WebView2 m_webView = new Microsoft.Web.WebView2.Wpf.WebView2();
        private string m_address;

        public WebBrowserControl()
        {
            Content = m_webView;
        }

        /// <summary>The browser itself, for the caller's host objects and handlers.</summary>
        public Microsoft.Web.WebView2.Wpf.WebView2 WebView => m_webView;

        public string Address
        {
            get => m_address;
            set
            {
                m_address = value;
                m_webView.Source = new Uri(value);
            }
        }

        /// <summary>Posts a JSON message to the page; dropped while the browser is not yet created.</summary>
        public void PostWebMessage(string json)
        {
            m_webView.CoreWebView2?.PostWebMessageAsJson(json);
        }
    }
}
