// Stand-in for the host's ParameterTypeId.

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// These ids are short strings, unlike Revit's versioned type id strings.
    /// </summary>
    public static class ParameterTypeId
    {
        public static ForgeTypeId DiameterSymbolLocation => new ForgeTypeId("parameter:diameter-symbol-location");
        public static ForgeTypeId DiameterSymbolText => new ForgeTypeId("parameter:diameter-symbol-text");
        public static ForgeTypeId DimStyleSuppressSpaces => new ForgeTypeId("parameter:dim-style-suppress-spaces");
        public static ForgeTypeId LineColor => new ForgeTypeId("parameter:line-color");
        public static ForgeTypeId RadiusSymbolLocation => new ForgeTypeId("parameter:radius-symbol-location");
        public static ForgeTypeId RadiusSymbolText => new ForgeTypeId("parameter:radius-symbol-text");
        public static ForgeTypeId TextAlignment => new ForgeTypeId("parameter:text-alignment");
        public static ForgeTypeId TextDistToLine => new ForgeTypeId("parameter:text-dist-to-line");
        public static ForgeTypeId TextFont => new ForgeTypeId("parameter:text-font");
        public static ForgeTypeId TextSize => new ForgeTypeId("parameter:text-size");
    }
}
