/*
 * Holds one combo-box entry: a display name, a rule applicability property id and an integer
 * index, all set by the constructor and changeable afterwards.
 */
using Autodesk.AdvanceSteel.ApplicabilityRanges;

namespace Autodesk.SteelConnectionsUI.GUI
{
    public class ComboValue
    {
        public ComboValue(string n, RuleApplicabilityPropertyId steelPropId, int nIdx)
        {
            Name = n;
            Value = steelPropId;
            Idx = nIdx;
        }

        public string Name { get; set; }

        public RuleApplicabilityPropertyId Value { get; set; }

        public int Idx { get; set; }

    }
}
