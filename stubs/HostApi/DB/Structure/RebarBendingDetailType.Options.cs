// Stand-in for the host's RebarBendingDetailType: the options a bending detail is drawn with.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBendingDetailType
    {
        public static RebarBendingDetailType Create(Document doc) => doc.AddElement(new RebarBendingDetailType());

        public ElementId SegmentLengthDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId AngularDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId DiameterDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId RadialDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public BendingDetailLevelOfDetail DetailLevel { get; set; } = BendingDetailLevelOfDetail.FollowView;
        public BendingDetailTypeMultipleValuesIndicatorOptions MultipleValuesIndicatorOption { get; set; }
        public BendingDetailSegmentsRepresentation SegmentsRepresentation { get; set; } = BendingDetailSegmentsRepresentation.Standard;
        public BendingDetailFor3DShapesOptions RepresentaionOf3DShapes { get; set; } = BendingDetailFor3DShapesOptions.Isometric;
        public bool SegmentLengthDimensionsEnabled { get; set; } = true;
        public bool SegmentLengthDimensionsForHooksEnabled { get; set; } = true;
        public bool OrthogonalAndOverallDimesionsEnabled { get; set; }
        public BendingDetailDimensionTextPosition SegmentLengthDimensionTextPosition { get; set; } = BendingDetailDimensionTextPosition.AboveLine;
        public double SegmentLengthDimensionsOffset { get; set; } = 0.01;
        public BendingDetailSegmentLengthsDisplayOptions SegmentLengthsDisplayOption { get; set; } = BendingDetailSegmentLengthsDisplayOptions.AllLengths;
        public BendingDetailSegmentLengthsDisplayOptions SegmentLengthsForArcsDisplayOption { get; set; } = BendingDetailSegmentLengthsDisplayOptions.AllLengths;
        public bool AngularDimensionsEnabled { get; set; } = true;
        public bool AngularDimensionsForHooksEnabled { get; set; } = true;
        public BendingDetailAngularDimensionsDisplayOptions AngularDimensionsDisplayOption { get; set; } = BendingDetailAngularDimensionsDisplayOptions.AllAngles;
        public BendingDetailAngularDimensionsMeasurementOptions AngularDimensionsMeasurementOptions { get; set; } = BendingDetailAngularDimensionsMeasurementOptions.Inside;
        public BendingDetailDimensionTextPosition AngularDimensionTextPosition { get; set; } = BendingDetailDimensionTextPosition.AboveLine;
        public double AngularDimensionsOffset { get; set; } = 0.01;
        public bool BendDiameterDimensionsEnabled { get; set; } = true;
        public bool BendDiameterDimensionsForHooksEnabled { get; set; } = true;
        public bool BendDiameterDimensionsForSegmentsEnabled { get; set; } = true;
        public BendingDetailBendDiameterDimensionType BendDiameterDimensionType { get; set; } = BendingDetailBendDiameterDimensionType.DiameterDimension;
    }
}
