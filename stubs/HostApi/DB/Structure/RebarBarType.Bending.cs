// Stand-in for the host's RebarBarType: the bar's nominal diameter and its standard bend diameters.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBarType
    {
        public double BarNominalDiameter { get; set; } = 0.04;
        public double StandardBendDiameter { get; set; } = 0.16;
        public double StandardHookBendDiameter { get; set; } = 0.16;
    }
}
