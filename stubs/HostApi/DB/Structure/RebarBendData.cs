// Stand-in for the host's RebarBendData: the diameters, bend radii and hooks of one bar.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarBendData
    {
        public double BarModelDiameter { get; set; }
        public double BarNominalDiameter { get; set; }
        public double BendRadius { get; set; }
        public double HookBendRadius { get; set; }
        public double HookAngle0 { get; set; }
        public double HookAngle1 { get; set; }
        public double HookLength0 { get; set; }
        public double HookLength1 { get; set; }
    }
}
