// Stand-in for the host's AnalyticalElement: an analytical model element with its role, material and section.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalElement : Element
    {
        internal AnalyticalElement() { }

        public AnalyticalStructuralRole StructuralRole { get; set; }
        public ElementId MaterialId { get; set; } = ElementId.InvalidElementId;
    }
}
