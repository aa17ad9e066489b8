// Stand-in for the host's RebarBendData.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarBendData : System.IDisposable
    {
        public double BendRadius { get; set; }
        public double HookBendRadius { get; set; }
        public double BarModelDiameter { get; set; }
        public double BarNominalDiameter { get; set; }
        public double HookAngle0 { get; set; }
        public double HookAngle1 { get; set; }
        public double HookLength0 { get; set; }
        public double HookLength1 { get; set; }
        public void Dispose() { }
    }
}
