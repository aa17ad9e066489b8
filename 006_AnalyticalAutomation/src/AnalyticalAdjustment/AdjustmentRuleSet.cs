using System.Collections.Generic;
using Autodesk.DesignScript.Runtime;

namespace AnalyticalAutomation.AnalyticalAdjustment
{
    #region Adjustment Rule Set (AdjustmentRuleSet.cs)

    /// <summary>
    /// The rules of an analytical adjustment, applied in their order.
    /// </summary>
    public class AdjustmentRuleSet
    {
        [IsVisibleInDynamoLibrary(false)]
        public List<AdjustmentRule> AdjustmentRules { get; set; } = new List<AdjustmentRule>();
    }

    #endregion
}
