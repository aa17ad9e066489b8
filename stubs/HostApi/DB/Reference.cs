// Stand-in for the host's Reference: points at an element (and a point on it, for a pick).
namespace Autodesk.Revit.DB
{
    public class Reference : APIObject
    {
        public Reference(Element element) { ElementId = element.Id; }
        internal Reference(ElementId id, XYZ globalPoint) { ElementId = id; GlobalPoint = globalPoint; }

        public ElementId ElementId { get; }
        public ElementId LinkedElementId => ElementId.InvalidElementId;
        public XYZ GlobalPoint { get; }
        public ElementReferenceType ElementReferenceType => ElementReferenceType.REFERENCE_TYPE_NONE;
    }
}
