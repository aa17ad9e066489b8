// Stand-in for the host's Units: lengths in the unit system's unit, angles in degrees.

namespace Autodesk.Revit.DB
{
    public class Units : System.IDisposable
    {
        private readonly System.Collections.Generic.Dictionary<string, FormatOptions> m_formats = new System.Collections.Generic.Dictionary<string, FormatOptions>();
        public Units(UnitSystem unitSystem)
        {
            UnitSystem = unitSystem;
            m_formats[SpecTypeId.Length.TypeId] = new FormatOptions(unitSystem == UnitSystem.Metric ? UnitTypeId.Meters : UnitTypeId.Feet);
            m_formats[SpecTypeId.Angle.TypeId] = new FormatOptions(UnitTypeId.Degrees);
        }
        public UnitSystem UnitSystem { get; }
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => m_formats.TryGetValue(specTypeId.TypeId, out var f) ? f : new FormatOptions();
        /// <summary>
        /// Stores any options without the host's check that their unit suits the spec.
        /// </summary>
        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options) => m_formats[specTypeId.TypeId] = options;
        public void Dispose() { }
    }
}
