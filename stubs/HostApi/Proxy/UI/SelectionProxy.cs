// Stand-in for the host's selection proxy: the document's selected element ids.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Proxy.UI.Selection
{
    public partial class SelectionProxy
    {
        public Document Document { get; set; }
        public List<ElementId> Selected { get; } = new List<ElementId>();

        /// <summary>The pick scope of the selection: in the stand-in, the selection itself.</summary>
        public SelectionProxy getNativeObjectAsModScope() => this;
    }
}
