// Stand-in for the host UI library's web browser control (WPF): it loads the page at Address,
// asks for the host objects the page's script may call when it navigates, and queues the messages
// posted to the page. No browser engine here: the page itself never runs.
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Autodesk.UI.Windows.WebOnDesktop.Controls
{
    public class WebBrowserControl : Control
    {
        private string m_address;

        public static bool EnableDevTools { get; set; }

        public event EventHandler<RegisterHostObjectsEventArgs> RegisterHostObjects;

        internal IDictionary<string, object> HostObjects { get; private set; } = new Dictionary<string, object>();
        internal Queue<string> PostedMessages { get; } = new Queue<string>();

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
