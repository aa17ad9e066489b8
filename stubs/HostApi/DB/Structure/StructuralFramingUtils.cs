// Stand-in for the host's StructuralFramingUtils.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public static class StructuralFramingUtils
    {
        internal static readonly HashSet<(ElementId, int)> s_disallowed = new HashSet<(ElementId, int)>();
        /// <summary>
        /// Any end index is taken here; Revit throws unless the end is 0 or 1.
        /// </summary>
        public static void AllowJoinAtEnd(FamilyInstance familyInstance, int end) { familyInstance.Document.CheckModifiable(); s_disallowed.Remove((familyInstance.Id, end)); }
        public static void DisallowJoinAtEnd(FamilyInstance familyInstance, int end) { familyInstance.Document.CheckModifiable(); s_disallowed.Add((familyInstance.Id, end)); }
        public static bool IsJoinAllowedAtEnd(FamilyInstance familyInstance, int end) => !s_disallowed.Contains((familyInstance.Id, end));
    }
}
