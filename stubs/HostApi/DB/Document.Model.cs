// Stand-in for the host's Document: its creation document, regeneration and project units.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private Units m_units;

        public Creation.Document Create => new Creation.Document(this);

        /// <summary>The stand-in keeps no derived geometry to bring up to date: faces are worked out when asked for.</summary>
        public void Regenerate() => CheckModifiable();

        public Units GetUnits() => m_units ?? (m_units = new Units(UnitSystem.Imperial));

    }
}
