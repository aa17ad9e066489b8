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
    }

    #endregion
}
