// Stand-in for the host's Element: the geometry a reference to one of its faces points at.
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public GeometryObject GetGeometryObjectFromReference(Reference reference) =>
            reference is FaceReference fr && fr.ElementId == Id ? fr.Face : null;
    }
}
