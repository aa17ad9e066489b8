// Stand-in for the host's RebarBarType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBarType : ElementType
    {
        internal RebarBarType() { }

        public double BarModelDiameter
        {
            get => LookupParameter("Model Bar Diameter")?.AsDouble() ?? 0;
            set => AddParameter("Model Bar Diameter", StorageType.Double).Set(value);
        }
    }
}
