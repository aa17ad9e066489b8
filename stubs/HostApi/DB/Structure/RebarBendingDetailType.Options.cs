// Stand-in for the host's RebarBendingDetailType: a new type with the options a bending detail is drawn with.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBendingDetailType
    {
        /// <summary>A new type, drawn with every dimension, as the host makes one.</summary>
        public static RebarBendingDetailType Create(Document doc) => doc.AddElement(new RebarBendingDetailType
        {
            DetailLevel = BendingDetailLevelOfDetail.FollowView,
            SegmentsRepresentation = BendingDetailSegmentsRepresentation.Standard,
            RepresentaionOf3DShapes = BendingDetailFor3DShapesOptions.Isometric,
            SegmentLengthDimensionsEnabled = true,
            SegmentLengthDimensionsForHooksEnabled = true,
            SegmentLengthDimensionTextPosition = BendingDetailDimensionTextPosition.AboveLine,
            SegmentLengthDimensionsOffset = 0.01,
            SegmentLengthsDisplayOption = BendingDetailSegmentLengthsDisplayOptions.AllLengths,
            SegmentLengthsForArcsDisplayOption = BendingDetailSegmentLengthsDisplayOptions.AllLengths,
            AngularDimensionsEnabled = true,
            AngularDimensionsForHooksEnabled = true,
            AngularDimensionsDisplayOption = BendingDetailAngularDimensionsDisplayOptions.AllAngles,
            AngularDimensionsMeasurementOptions = BendingDetailAngularDimensionsMeasurementOptions.Inside,
            AngularDimensionTextPosition = BendingDetailDimensionTextPosition.AboveLine,
            AngularDimensionsOffset = 0.01,
            BendDiameterDimensionsEnabled = true,
            BendDiameterDimensionsForHooksEnabled = true,
            BendDiameterDimensionsForSegmentsEnabled = true,
            BendDiameterDimensionType = BendingDetailBendDiameterDimensionType.DiameterDimension
        });
    }
}
