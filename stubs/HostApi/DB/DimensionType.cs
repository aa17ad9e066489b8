// Stand-in for the host's DimensionType.

namespace Autodesk.Revit.DB
{
    public partial class DimensionType : ElementType
    {
        internal DimensionType() { }
        public DimensionStyleType StyleType { get; internal set; }
        public AlternateUnits AlternateUnits { get; set; } = AlternateUnits.None;
        public string Prefix { get; set; } = "";
        public string Suffix { get; set; } = "";
        public string AlternateUnitsPrefix { get; set; } = "";
        public string AlternateUnitsSuffix { get; set; } = "";
        private FormatOptions m_units = new FormatOptions(), m_alternateUnits = new FormatOptions();
        public FormatOptions GetUnitsFormatOptions() => m_units;
        public void SetUnitsFormatOptions(FormatOptions options) => m_units = options;
        public FormatOptions GetAlternateUnitsFormatOptions() => m_alternateUnits;
    }
}
