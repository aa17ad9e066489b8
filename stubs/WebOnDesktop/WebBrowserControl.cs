// Stand-in for the host UI library's web browser control (WPF): it loads the page at Address,
// asks for the host objects the page's script may call when it navigates, and queues the messages
// posted to the page. No browser engine here: the page itself never runs; WebView is the WebView2
// browser a caller hands its host objects to.
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Autodesk.UI.Windows.WebOnDesktop.Controls
{
    public class WebBrowserControl : UserControl
    {
        private string m_address;
        private Microsoft.Web.WebView2.Wpf.WebView2 m_webView;

        public static bool EnableDevTools { get; set; }

        public event EventHandler<RegisterHostObjectsEventArgs> RegisterHostObjects;

        internal IDictionary<string, object> HostObjects { get; private set; } = new Dictionary<string, object>();
        internal Queue<string> PostedMessages { get; } = new Queue<string>();

        public Microsoft.Web.WebView2.Wpf.WebView2 WebView => m_webView ?? (m_webView = new Microsoft.Web.WebView2.Wpf.WebView2());

        public string Address
        {
            get => m_address;
            set
            {
                m_address = value;
                var args = new RegisterHostObjectsEventArgs();
                RegisterHostObjects?.Invoke(this, args);
                HostObjects = args.HostObjects;
            }
        }

        public void PostWebMessage(string message) => PostedMessages.Enqueue(message);
    }
}
