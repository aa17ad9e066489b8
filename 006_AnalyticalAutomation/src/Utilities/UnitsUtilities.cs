/*
 * Dynamo nodes that read the project's display unit for length and convert a value from a given
 * unit into that unit.
 */
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using Revit.GeometryConversion;
using Revit.GeometryReferences;
using RevitServices.Persistence;

namespace AnalyticalAutomation.Utilities
{
    public static class UnitsUtilities
    {
        [NodeCategory("Create")]
        public static string GetCurrentProjectLengthUnit()
        {
            Units unitsRvt = DocumentManager.Instance.CurrentDBDocument.GetUnits();
            ForgeTypeId specTypeIdRvt = SpecTypeId.Length;
            FormatOptions formatOptions = unitsRvt.GetFormatOptions(specTypeIdRvt);
            ForgeTypeId unitTypeIdRvt = formatOptions.GetUnitTypeId();
            // Maps the project's length display unit to a unit id that Dynamo supports and returns
            // its string form.
            return UnitConverter.ConvertRevitInternalUnitTypeIdToSupportedUnitTypeId(unitTypeIdRvt).TypeId;
        }


        /// <summary>
        /// The source unit defaults to meters, and the target is the project's length display unit.
        /// For example, 2.5 with the default unit in a project shown in millimeters returns 2500.
        /// </summary>
        [NodeCategory("Create")]
        public static double ConvertToCurrentProjectLengthUnit(double value, string unitTypeId = "autodesk.unit.unit:meters-1.0.0")
        {
            Units unitsRvt = DocumentManager.Instance.CurrentDBDocument.GetUnits();
            ForgeTypeId specTypeIdRvt = SpecTypeId.Length;
            FormatOptions formatOptions = unitsRvt.GetFormatOptions(specTypeIdRvt);
            ForgeTypeId unitTypeIdRvt = formatOptions.GetUnitTypeId();

            return UnitUtils.Convert(value, new ForgeTypeId(unitTypeId), unitTypeIdRvt);
        }
    }
}
