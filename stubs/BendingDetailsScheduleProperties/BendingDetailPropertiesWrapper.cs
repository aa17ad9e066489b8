// Stand-in for the host's BendingDetailPropertiesWrapper: new field properties with the document's
// first dimension types, the dimension types of a style, and the check of a set of properties.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ReinforcementUtilities
{
    public static class BendingDetailPropertiesWrapper
    {
        public static ICollection<ElementId> GetAvailableDiemsnionTypes(Document doc, DimensionStyleType styleType) =>
            new FilteredElementCollector(doc).OfClass(typeof(DimensionType)).Cast<DimensionType>().Where(t => t.StyleType == styleType).Select(t => t.Id).ToList();

        public static BendingDetailCustomFieldProperties CreateBBDProperties(Document doc, bool forSchedule)
        {
            ElementId First(DimensionStyleType s) => GetAvailableDiemsnionTypes(doc, s).FirstOrDefault() ?? ElementId.InvalidElementId;
            return new BendingDetailCustomFieldProperties
            {
                LineStyleId = new ElementId(BuiltInCategory.OST_Lines),
                SegmentLengthDimensionTypeId = First(DimensionStyleType.Linear),
                AngularDimensionTypeId = First(DimensionStyleType.Angular),
                RadialDimensionTypeId = First(DimensionStyleType.Radial),
                DiameterDimensionTypeId = First(DimensionStyleType.Diameter),
            };
        }

        /// <summary>An empty string when the properties can be used in the schedule, else what is wrong.</summary>
        public static string validateBBDProperties(BendingDetailCustomFieldProperties properties, ViewSchedule schedule)
        {
            Document doc = schedule.Document;
            var checks = new[]
            {
                (properties.SegmentLengthDimensionsEnabled, properties.SegmentLengthDimensionTypeId, DimensionStyleType.Linear, "segment length"),
                (properties.AngularDimensionsEnabled, properties.AngularDimensionTypeId, DimensionStyleType.Angular, "angular"),
                (properties.BendDiameterDimensionsEnabled, properties.RadialDimensionTypeId, DimensionStyleType.Radial, "radial"),
                (properties.BendDiameterDimensionsEnabled, properties.DiameterDimensionTypeId, DimensionStyleType.Diameter, "diameter"),
            };
            foreach (var (enabled, id, style, name) in checks)
                if (enabled && !((doc.GetElement(id) as DimensionType)?.StyleType == style))
                    return "The " + name + " dimension type is not a " + style + " dimension type of the document.";
            if (properties.SegmentLengthDimensionsOffset < 0 || properties.AngularDimensionsOffset < 0)
                return "A dimension offset is negative.";
            return "";
        }
    }
}
