// Stand-in for the host's ParameterTypeId: the built-in parameters the callers name.

namespace Autodesk.Revit.DB
{
    public static class ParameterTypeId
    {
        public static ForgeTypeId TextSize => new ForgeTypeId("autodesk.revit.parameter:textSize-1.0.0");
        public static ForgeTypeId TextFont => new ForgeTypeId("autodesk.revit.parameter:textFont-1.0.0");
        public static ForgeTypeId TextAlignment => new ForgeTypeId("autodesk.revit.parameter:textAlignment-1.0.0");
        public static ForgeTypeId TextDistToLine => new ForgeTypeId("autodesk.revit.parameter:textDistToLine-1.0.0");
        public static ForgeTypeId LineColor => new ForgeTypeId("autodesk.revit.parameter:lineColor-1.0.0");
        public static ForgeTypeId DimStyleSuppressSpaces => new ForgeTypeId("autodesk.revit.parameter:dimStyleSuppressSpaces-1.0.0");
        public static ForgeTypeId DiameterSymbolText => new ForgeTypeId("autodesk.revit.parameter:diameterSymbolText-1.0.0");
        public static ForgeTypeId DiameterSymbolLocation => new ForgeTypeId("autodesk.revit.parameter:diameterSymbolLocation-1.0.0");
        public static ForgeTypeId RadiusSymbolText => new ForgeTypeId("autodesk.revit.parameter:radiusSymbolText-1.0.0");
        public static ForgeTypeId RadiusSymbolLocation => new ForgeTypeId("autodesk.revit.parameter:radiusSymbolLocation-1.0.0");
    }
}
