// Stand-in for the host's StructuralFramingUtils: whether a framing member joins others at its ends.
namespace Autodesk.Revit.DB.Structure
{
    public static class StructuralFramingUtils
    {
        public static void AllowJoinAtEnd(FamilyInstance familyInstance, int end) => SetJoin(familyInstance, end, true);

        public static void DisallowJoinAtEnd(FamilyInstance familyInstance, int end) => SetJoin(familyInstance, end, false);

        public static bool IsJoinAllowedAtEnd(FamilyInstance familyInstance, int end) => familyInstance.m_joinAllowed[end];

        private static void SetJoin(FamilyInstance familyInstance, int end, bool allowed)
        {
            familyInstance.Document.CheckModifiable();
            familyInstance.m_joinAllowed[end] = allowed;
            familyInstance.Document.MarkModified(familyInstance.Id);
        }
    }
}
