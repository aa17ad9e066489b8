using Autodesk.Revit.DB.Structure;
using Autodesk.DesignScript.Runtime;
using System;
using System.Linq;

namespace AnalyticalAutomation.AnalyticalElements
{
    /// <summary>
    /// Helper class to define a structural role for an Analytical Element.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public static class StructuralRole
    {
        /// <summary>
        /// Returns the Revit structural role given a name.
        /// </summary>
        /// <param name="name">The structural role name.</param>
        /// <returns></returns>
        public static object ByName(string name)
        {
            // The match is case-sensitive against the enum names. An unknown, null or empty name
            // returns null, and SetStructuralRole then treats null as non-structural.
            if (!string.IsNullOrEmpty(name) && Enum.GetNames(typeof(AnalyticalStructuralRole)).Contains(name))
                return (AnalyticalStructuralRole)Enum.Parse(typeof(AnalyticalStructuralRole), name);
            else return null;
        }
    }
}
