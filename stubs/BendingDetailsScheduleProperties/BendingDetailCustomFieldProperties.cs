// Stand-in for the host's BendingDetailCustomFieldProperties: the options the "Bending Detail"
// schedule field draws its rows with.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace ReinforcementUtilities
{
    public class BendingDetailCustomFieldProperties : ICustomFieldProperties
    {
        public ElementId LineStyleId { get; set; } = ElementId.InvalidElementId;
        public ElementId SegmentLengthDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId AngularDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId RadialDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId DiameterDimensionTypeId { get; set; } = ElementId.InvalidElementId;
        public BendingDetailDisplayParametersOptions ParametersDisplayOption { get; set; }
        public BendingDetailFor3DShapesOptions RepresentaionOf3DShapes { get; set; }
        public BendingDetailCustomFieldMultipleValuesIndicatorOptions MultipleValuesIndicatorOption { get; set; }
        public BendingDetailSegmentsRepresentation SegmentsRepresentation { get; set; }
        public bool SegmentLengthDimensionsEnabled { get; set; } = true;
        public bool SegmentLengthDimensionsForHooksEnabled { get; set; } = true;
        public bool OrthogonalAndOverallDimesionsEnabled { get; set; }
        public BendingDetailSegmentLengthsDisplayOptions SegmentLengthsDisplayOption { get; set; } = BendingDetailSegmentLengthsDisplayOptions.AllLengths;
        public BendingDetailSegmentLengthsDisplayOptions SegmentLengthsForArcsDisplayOption { get; set; } = BendingDetailSegmentLengthsDisplayOptions.AllLengths;
        public BendingDetailDimensionTextPosition SegmentLengthDimensionTextPosition { get; set; } = BendingDetailDimensionTextPosition.AboveLine;
        public double SegmentLengthDimensionsOffset { get; set; } = 0.005;
        public bool AngularDimensionsEnabled { get; set; } = true;
        public bool AngularDimensionsForHooksEnabled { get; set; } = true;
        public BendingDetailAngularDimensionsDisplayOptions AngularDimensionsDisplayOption { get; set; } = BendingDetailAngularDimensionsDisplayOptions.AllAngles;
        public BendingDetailAngularDimensionsMeasurementOptions AngularDimensionsMeasurementOptions { get; set; } = BendingDetailAngularDimensionsMeasurementOptions.Inside;
        public BendingDetailDimensionTextPosition AngularDimensionTextPosition { get; set; } = BendingDetailDimensionTextPosition.AboveLine;
        public double AngularDimensionsOffset { get; set; } = 0.005;
        public bool BendDiameterDimensionsEnabled { get; set; } = true;
        public bool BendDiameterDimensionsForHooksEnabled { get; set; } = true;
        public bool BendDiameterDimensionsForSegmentsEnabled { get; set; } = true;
        public BendingDetailBendDiameterDimensionType BendDiameterDimensionType { get; set; } = BendingDetailBendDiameterDimensionType.DiameterDimension;
    }
}
