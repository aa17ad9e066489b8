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

        /// <summary>
        /// The rule set of the rules, in their order.
        /// </summary>
        /// <param name="adjustmentRules">The rules.</param>
        public static AdjustmentRuleSet ByRules(List<AdjustmentRule> adjustmentRules)
        {
            return new AdjustmentRuleSet() { AdjustmentRules = adjustmentRules };
        }
    }

    #endregion
}
