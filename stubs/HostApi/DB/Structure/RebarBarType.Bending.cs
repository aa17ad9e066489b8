// Stand-in for the host's RebarBarType: the bar's diameters and its standard bend diameters.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBarType
    {
        public static RebarBarType Create(Document doc) => doc.AddElement(new RebarBarType());
        public double BarModelDiameter { get; set; } = 0.04;
        public double BarNominalDiameter { get; set; } = 0.04;
        public double StandardBendDiameter { get; set; } = 0.16;
        public double StandardHookBendDiameter { get; set; } = 0.16;
    }
}
