// Stand-in for the host's FormatOptions.

namespace Autodesk.Revit.DB
{
    public class FormatOptions : System.IDisposable
    {
        public FormatOptions() { }
        public FormatOptions(ForgeTypeId unitTypeId) { m_unit = unitTypeId; }
        private ForgeTypeId m_unit = new ForgeTypeId();
        public bool UseDefault { get; set; }
        public double Accuracy { get; set; } = 0.01;
        public ForgeTypeId GetUnitTypeId() => m_unit;
        public void Dispose() { }
    }
}
