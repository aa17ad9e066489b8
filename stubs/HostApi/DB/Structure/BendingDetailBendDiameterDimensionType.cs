// Stand-in for the host's BendingDetailBendDiameterDimensionType.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailBendDiameterDimensionType { DiameterDimension, InternalBarDiameter, RadialDimension, RadialDimensionType }
}
