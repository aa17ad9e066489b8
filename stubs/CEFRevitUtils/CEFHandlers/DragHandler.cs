// Stand-in for the browser utilities' drag handler: nothing may be dragged into the page.
using System.Collections.Generic;
using CefSharp;
using CefSharp.Enums;

namespace CEFRevitUtils
{
    public static partial class CEFHandlers
    {
        public class DragHandler : IDragHandler
        {
            public bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask) => true;

            public void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IList<DraggableRegion> regions) { }
        }
    }
}
