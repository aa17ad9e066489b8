// Stand-in for the host's FamilySymbol.

namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol : ElementType
    {
        internal FamilySymbol() { }

        public Family Family => Document?.GetElement(FamilyId) as Family;
        internal ElementId FamilyId { get; set; } = ElementId.InvalidElementId;
        public bool IsActive { get; private set; }

        public void Activate() { Document?.CheckModifiable(); IsActive = true; }
    }
}
