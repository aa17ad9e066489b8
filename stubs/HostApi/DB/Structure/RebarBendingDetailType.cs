// Stand-in for the host's RebarBendingDetailType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarBendingDetailType : ElementType
    {
        internal RebarBendingDetailType() { }

        public BendingDetailTypeMultipleValuesIndicatorOptions MultipleValuesIndicatorOption { get; set; }
        public ElementId SegmentLengthDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId DiameterDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId AngularDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId RadialDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public BendingDetailFor3DShapesOptions RepresentaionOf3DShapes { get; set; }
        public BendingDetailLevelOfDetail DetailLevel { get; set; }
        public bool SegmentLengthDimensionsEnabled { get; set; }
        public bool OrthogonalAndOverallDimesionsEnabled { get; set; }
        public bool SegmentLengthDimensionsForHooksEnabled { get; set; }
        public bool BendDiameterDimensionsForSegmentsEnabled { get; set; }
        public bool BendDiameterDimensionsForHooksEnabled { get; set; }
        public bool BendDiameterDimensionsEnabled { get; set; }
        public bool AngularDimensionsForHooksEnabled { get; set; }
        public bool AngularDimensionsEnabled { get; set; }
        public BendingDetailSegmentsRepresentation SegmentsRepresentation { get; set; }
        public double SegmentLengthDimensionsOffset { get; set; }
        public double AngularDimensionsOffset { get; set; }
        public BendingDetailDimensionTextPosition SegmentLengthDimensionTextPosition { get; set; }
        public BendingDetailDimensionTextPosition AngularDimensionTextPosition { get; set; }
        public BendingDetailSegmentLengthsDisplayOptions SegmentLengthsForArcsDisplayOption { get; set; }
        public BendingDetailSegmentLengthsDisplayOptions SegmentLengthsDisplayOption { get; set; }
        public BendingDetailBendDiameterDimensionType BendDiameterDimensionType { get; set; }
        public BendingDetailAngularDimensionsMeasurementOptions AngularDimensionsMeasurementOptions { get; set; }
        public BendingDetailAngularDimensionsDisplayOptions AngularDimensionsDisplayOption { get; set; }
    }
}
