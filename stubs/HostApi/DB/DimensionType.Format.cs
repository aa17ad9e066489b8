// Stand-in for the host's DimensionType: a new type with its text settings as parameters.

namespace Autodesk.Revit.DB
{
    public partial class DimensionType
    {
        /// <summary>Makes a dimension type of the style, text 2.5 mm high, 1 mm off its line.</summary>
        public static DimensionType Create(Document doc, string name, DimensionStyleType styleType)
        {
            // Names the type, stores its text and symbol settings as parameters, lengths in feet
            // (2.5 mm is 2.5/304.8 ≈ 0.0082 ft), and adds it.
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
    }
}
