using System.Collections.Generic;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.Revit.DB;

namespace Autodesk.SteelConnectionsDB.Utils
{
    /// <summary>
    /// Maps the document's length unit to the steel model's unit name.
    /// </summary>
    public static class UnitsTransform
    {
        private static readonly Dictionary<string, string> s_lengthUnits = new Dictionary<string, string>();

        public static void FillUnits()
        {
            s_lengthUnits["unit:millimeters"] = "mm";
            s_lengthUnits["unit:centimeters"] = "cm";
            s_lengthUnits["unit:meters"] = "m";
            s_lengthUnits["unit:feet"] = "ft";
            s_lengthUnits["unit:inches"] = "in";
        }

        public static void Clear()
        {
            s_lengthUnits.Clear();
        }

        /// <summary>
        /// Null when the document's length unit has no steel counterpart (or the units are not filled).
        /// </summary>
        public static UnitsSet GetUnitsSet(Document doc)
        {
            ForgeTypeId unit = doc.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
            string name;
            if (unit == null || !s_lengthUnits.TryGetValue(unit.TypeId, out name))
                return null;
            return new UnitsSet(name);
        }
    }
}
