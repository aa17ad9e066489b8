// Stand-in for the host's own drawing of bending details and schedule rows: it asks the active
// geometry augmentation servers when a tag's geometry is computed, and the custom field servers
// when a schedule row is shown.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;

namespace Autodesk.Revit.HostStandIn
{
    public static class HostRebarDetailing
    {
        /// <summary>The extra geometry the active servers give the tag in its view.</summary>
        public static ExternallyTaggedNonBReps ComputeTagGeometry(IndependentTag tag)
        {
            ExternalService service = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.GeometryAugmentationService);
            var result = new ExternallyTaggedNonBReps();
            foreach (var server in service.GetActiveServerIds().Select(service.GetServer).OfType<IGeometryAugmentationServer>())
            {
                if (!server.ValidateElement(tag.Document, tag.Id)) continue;
                ExternallyTaggedNonBReps part = server.AugmentGeometry(tag.Document, tag.OwnerViewId, tag.Id);
                foreach (ExternalGeometryId id in part.GetTags())
                    foreach (GeometryObject g in part.GetGeometry(id)) result.AddGeometry(id, g);
            }
            return result;
        }

        /// <summary>Shows one row of the named custom field in a new schedule: its value and its graphics.</summary>
        public static CustomFieldValue ShowScheduleRow(Document doc, string fieldName, IList<ScheduleItem> items, double cellWidth, double cellHeight,
            out CustomFieldGraphics graphics)
        {
            ExternalService service = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.CustomFieldService);
            ICustomFieldServer server = service.GetActiveServerIds().Select(service.GetServer).OfType<ICustomFieldServer>()
                .First(s => s.GetCustomFieldInformation().FieldName == fieldName);
            var field = new ScheduleField(doc.AddWithoutTransaction(new ViewSchedule()));
            server.InitializeCustomFieldData(field);
            var rows = new List<CustomFieldOneRowData> { new CustomFieldOneRowData(items, cellWidth, cellHeight) };
            graphics = server.GetCustomFieldGraphics(rows, field).FirstOrDefault();
            return server.GetCustomFieldValue(rows, field).FirstOrDefault();
        }
    }
}
