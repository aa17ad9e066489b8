// Stand-in for the host's View: its orientation, scale and detail level.

namespace Autodesk.Revit.DB
{
    public partial class View
    {
        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;
        public XYZ UpDirection { get; set; } = XYZ.BasisY;
        public XYZ RightDirection { get; set; } = XYZ.BasisX;
        public XYZ Origin { get; set; } = XYZ.Zero;
        public int Scale { get; set; } = 100;
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;

        /// <summary>Makes a view of the document (a plan unless told otherwise).</summary>
        public static View Create(Document doc, string name, ViewType viewType) => doc.AddElement(New(name, viewType));
    }
}
