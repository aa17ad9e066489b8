// Stand-in for the browser utilities' request handler: the page may load what lies under its own
// resource folder and the web resources the add-in allows; any other address is cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using CefSharp;

namespace CEFRevitUtils
{
    public static partial class CEFHandlers
    {
        public class RequestHandler : IRequestHandler
        {
            private readonly List<string> m_allowed = new List<string>();

            public RequestHandler(string resourceFolderUri) { addResourceFolderUri(resourceFolderUri); }

            public void addResourceFolderUri(string uri) => m_allowed.Add(uri);

            /// <summary>True cancels the navigation.</summary>
            public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string url, bool userGesture, bool isRedirect) =>
                !m_allowed.Any(a => url.StartsWith(a, StringComparison.OrdinalIgnoreCase));
        }
    }
}
