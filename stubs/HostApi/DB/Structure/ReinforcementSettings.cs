// Stand-in for the host's ReinforcementSettings.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class ReinforcementSettings : Element
    {
        internal ReinforcementSettings() { }

        public bool RebarShapeDefinesHooks { get; set; }
        public bool RebarShapeDefinesEndTreatments { get; set; }

        private static readonly Dictionary<Document, ReinforcementSettings> s_settings = new Dictionary<Document, ReinforcementSettings>();

        public static ReinforcementSettings GetReinforcementSettings(Document document)
        {
            if (!s_settings.TryGetValue(document, out var s)) s_settings[document] = s = document.AddWithoutTransaction(new ReinforcementSettings());
            return s;
        }
    }
}
