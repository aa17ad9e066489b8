// Stand-in for the host's RebarBarType: the bar's nominal diameter and its standard bend diameters, kept in its parameters.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBarType
    {
        public double BarNominalDiameter { get => Get("Bar Diameter", 0.04); set => AddParameter("Bar Diameter", StorageType.Double).Set(value); }
        public double StandardBendDiameter { get => Get("Standard Bend Diameter", 0.16); set => AddParameter("Standard Bend Diameter", StorageType.Double).Set(value); }
        public double StandardHookBendDiameter { get => Get("Standard Hook Bend Diameter", 0.16); set => AddParameter("Standard Hook Bend Diameter", StorageType.Double).Set(value); }

        private double Get(string name, double unset) => LookupParameter(name)?.HasValue == true ? LookupParameter(name).AsDouble() : unset;
    }
}
