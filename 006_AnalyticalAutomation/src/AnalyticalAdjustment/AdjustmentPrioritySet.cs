using System.Collections.Generic;
using Autodesk.DesignScript.Runtime;

namespace AnalyticalAutomation.AnalyticalAdjustment
{
    #region Adjustment Priority Set (AdjustmentPrioritySet.cs)

    /// <summary>
    /// The priorities of an ElementToElement rule; later priorities weigh more than earlier ones.
    /// </summary>
    public class AdjustmentPrioritySet
    {
        [IsVisibleInDynamoLibrary(false)]
        public List<AdjustmentPriority> AdjustmentPriorities { get; set; } = new List<AdjustmentPriority>();

        /// <summary>
        /// The priority set of the priorities, in their order.
        /// </summary>
        /// <param name="adjustmentPriorities">The priorities.</param>
        public static AdjustmentPrioritySet ByPriorities(List<AdjustmentPriority> adjustmentPriorities)
        {
            return new AdjustmentPrioritySet() { AdjustmentPriorities = adjustmentPriorities };
        }
    }

    #endregion
}
