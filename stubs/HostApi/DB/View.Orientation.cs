// Stand-in for the host's View: a new view.

namespace Autodesk.Revit.DB
{
    public partial class View
    {
        /// <summary>Makes a view of the document (a plan unless told otherwise).</summary>
        public static View Create(Document doc, string name, ViewType viewType) => doc.AddElement(New(name, viewType));
    }
}
