using CefSharp;
using CefSharp.Enums;
using System.Collections.Generic;

namespace ModelBrowser.CefHandlers
{
    public delegate void DragFilesStart(IList<string> files);

    /// <summary>
    /// Used to implement drag event callbacks.
    /// </summary>
    public class DragHandler : IDragHandler
    {
        public DragFilesStart dragFilesStartHandler;

        /// <summary>
        /// Called before the drag event starts.
        /// </summary>
        public bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask)
        {
            // Non-file drags pass null. Returning false lets the browser's default drag handling
            // go ahead.
            dragFilesStartHandler?.Invoke(dragData.IsFile ? dragData.FileNames : null);
            return false;
        }

        /// <summary>
        /// Called when the list of draggable regions has been changed.
        /// </summary>
        public void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IList<DraggableRegion> regions)
        {
        }
    }
}
