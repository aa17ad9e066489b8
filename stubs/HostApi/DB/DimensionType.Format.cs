// Stand-in for the host's DimensionType: its text settings (as parameters), prefixes, suffixes and
// unit formats.
using System;

namespace Autodesk.Revit.DB
{
    public partial class DimensionType
    {
        private FormatOptions m_units = new FormatOptions { UseDefault = true }, m_alternate = new FormatOptions { UseDefault = true };

        /// <summary>Makes a dimension type of the style, text 2.5 mm high, 1 mm off its line.</summary>
        public static DimensionType Create(Document doc, string name, DimensionStyleType styleType)
        {
            var type = new DimensionType { StyleType = styleType };
            type.LoadName(name);
            type.AddParameter(ParameterTypeId.TextSize.TypeId, StorageType.Double).Load(2.5 / 304.8);
            type.AddParameter(ParameterTypeId.TextDistToLine.TypeId, StorageType.Double).Load(1 / 304.8);
            type.AddParameter(ParameterTypeId.TextFont.TypeId, StorageType.String).Load("Arial");
            type.AddParameter(ParameterTypeId.TextAlignment.TypeId, StorageType.Integer).Load(0);
            type.AddParameter(ParameterTypeId.LineColor.TypeId, StorageType.Integer).Load(0);
            type.AddParameter(ParameterTypeId.DimStyleSuppressSpaces.TypeId, StorageType.Integer).Load(0);
            type.AddParameter(ParameterTypeId.DiameterSymbolText.TypeId, StorageType.String).Load("\u2300");
            type.AddParameter(ParameterTypeId.DiameterSymbolLocation.TypeId, StorageType.Integer).Load(1);
            type.AddParameter(ParameterTypeId.RadiusSymbolText.TypeId, StorageType.String).Load("R");
            type.AddParameter(ParameterTypeId.RadiusSymbolLocation.TypeId, StorageType.Integer).Load(1);
            return doc.AddElement(type);
        }

        public AlternateUnits AlternateUnits { get; set; } = AlternateUnits.None;
        public string Prefix { get; set; } = "";
        public string Suffix { get; set; } = "";
        public string AlternateUnitsPrefix { get; set; } = "";
        public string AlternateUnitsSuffix { get; set; } = "";
        public FormatOptions GetUnitsFormatOptions() => m_units;
        public void SetUnitsFormatOptions(FormatOptions options) => m_units = options;
        public FormatOptions GetAlternateUnitsFormatOptions() => m_alternate;
    }
}
