// Stand-in for the host's Units: the display unit of each spec; lengths show in feet (imperial) or metres (metric).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> m_options = new Dictionary<ForgeTypeId, FormatOptions>();

        public Units(UnitSystem unitSystem)
        {
            m_options[SpecTypeId.Length] = new FormatOptions(unitSystem == UnitSystem.Metric ? UnitTypeId.Meters : UnitTypeId.Feet);
        }

        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => m_options.TryGetValue(specTypeId, out var o) ? o : new FormatOptions(UnitTypeId.General);
    }

    public class FormatOptions
    {
        private readonly ForgeTypeId m_unitTypeId;

        public FormatOptions(ForgeTypeId unitTypeId) { m_unitTypeId = unitTypeId; }

        public ForgeTypeId GetUnitTypeId() => m_unitTypeId;
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Length => new ForgeTypeId("autodesk.spec.aec:length-2.0.0");
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId General => new ForgeTypeId("autodesk.unit.unit:general-1.0.0");
        public static ForgeTypeId Feet => new ForgeTypeId("autodesk.unit.unit:feetFractionalInches-1.0.0");
        public static ForgeTypeId Meters => new ForgeTypeId("autodesk.unit.unit:meters-1.0.0");
    }
}
