// Stand-in for the host's BendingDetailAngularDimensionsMeasurementOptions.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailAngularDimensionsMeasurementOptions { AcuteAngle, Inner, Inside, Outside }
}
