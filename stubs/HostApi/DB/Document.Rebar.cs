// Stand-in for the host's Document: its units and its creation object.

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private Units m_units;
        public Units GetUnits() => m_units ?? (m_units = new Units(UnitSystem.Metric));
        public Creation.Document Create => new Creation.Document(this);
    }
}
