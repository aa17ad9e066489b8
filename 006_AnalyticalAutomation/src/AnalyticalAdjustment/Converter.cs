using Revit.GeometryConversion;

namespace AnalyticalAutomation.AnalyticalAdjustment
{
    /// <summary>
    /// Lengths between the host's internal unit and the node library's, at the factor the geometry
    /// conversion uses.
    /// </summary>
    internal static class Converter
    {
        internal static double FromRevit(double value) => value * UnitConverter.HostToDynamoFactor(Autodesk.Revit.DB.SpecTypeId.Length);

        internal static double ToRevit(double value) => value * UnitConverter.DynamoToHostFactor(Autodesk.Revit.DB.SpecTypeId.Length);
    }
}
