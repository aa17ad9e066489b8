// Stand-in for the host's View: where a view looks from. The stand-in's views look down the Z axis
// from their location point (or the origin), with X to the right and Y up.
namespace Autodesk.Revit.DB
{
    public partial class View
    {
        public XYZ Origin => (Location as LocationPoint)?.Point ?? XYZ.Zero;
        public XYZ RightDirection => XYZ.BasisX;
        public XYZ UpDirection => XYZ.BasisY;
        public XYZ ViewDirection => XYZ.BasisZ;

        /// <summary>Makes a view of the document (a plan unless told otherwise).</summary>
        public static View Create(Document doc, string name, ViewType viewType) => doc.AddElement(New(name, viewType));
    }
}
