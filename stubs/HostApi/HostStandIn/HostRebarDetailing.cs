// Stand-in for the host's own drawing of bending details and schedule rows: it asks the active
// geometry augmentation servers when a tag's geometry is computed, and the custom field servers
// when a schedule row is shown.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;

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

        /// <summary>
        /// Places a bending detail of the bar at the view's origin, of the document's first bending-detail type with its dimension
        /// types (else a new one drawn with new dimension types, as a new model has them), and computes its geometry.
        /// </summary>
        public static IndependentTag PlaceBendingDetail(Document doc, View view, ElementId barId, out ExternallyTaggedNonBReps geometry)
        {
            IndependentTag tag;
            using (var t = new Transaction(doc, "Bending Detail"))
            {
                t.Start();
                RebarBendingDetailType type = new FilteredElementCollector(doc).OfClass(typeof(RebarBendingDetailType)).Cast<RebarBendingDetailType>()
                    .FirstOrDefault(x => doc.GetElement(x.SegmentLengthDimensionTypeId) is DimensionType);
                if (type == null)
                {
                    type = RebarBendingDetailType.Create(doc);
                    type.SegmentLengthDimensionTypeId = DimensionType.Create(doc, "Linear", DimensionStyleType.Linear).Id;
                    type.AngularDimensionTypeId = DimensionType.Create(doc, "Angular", DimensionStyleType.Angular).Id;
                    type.DiameterDimensionTypeId = DimensionType.Create(doc, "Diameter", DimensionStyleType.Diameter).Id;
                    type.RadialDimensionTypeId = DimensionType.Create(doc, "Radial", DimensionStyleType.Radial).Id;
                }
                tag = (IndependentTag)RebarBendingDetail.Create(doc, view.Id, barId, 0, type, XYZ.Zero, 0);
                t.Commit();
            }
            geometry = ComputeTagGeometry(tag);
            return tag;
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
