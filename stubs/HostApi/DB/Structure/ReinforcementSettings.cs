// Stand-in for the host's ReinforcementSettings: one per document.
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB.Structure
{
    public class ReinforcementSettings
    {
        private static readonly ConditionalWeakTable<Document, ReinforcementSettings> s_settings = new ConditionalWeakTable<Document, ReinforcementSettings>();
        public static ReinforcementSettings GetReinforcementSettings(Document doc) => s_settings.GetValue(doc, d => new ReinforcementSettings());
        public bool RebarShapeDefinesHooks { get; set; }
        public bool RebarShapeDefinesEndTreatments { get; set; }
    }
}
