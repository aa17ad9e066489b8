using System.Collections.Generic;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using AnalyticalAutomation.AnalyticalElements;

namespace AnalyticalAutomation.AnalyticalAdjustment
{
    #region Adjustment Priority (AdjustmentPriority.cs)

    /// <summary>
    /// Brings elements to the front (they keep their geometry) or sends them to the back (they move
    /// to the others), chosen by a list of elements, a structural role or a bounding box.
    /// </summary>
    public class AdjustmentPriority
    {
        [IsVisibleInDynamoLibrary(false)]
        public AdjustmentPriorityType Type { get; set; }

        [IsVisibleInDynamoLibrary(false)]
        public List<AnalyticalElement> Elements { get; set; } = new List<AnalyticalElement>();

        [IsVisibleInDynamoLibrary(false)]
        public Autodesk.Revit.DB.Structure.AnalyticalStructuralRole StructuralRole { get; set; }

        [IsVisibleInDynamoLibrary(false)]
        public BoundingBox BoundingBox { get; set; }

        /// <summary>
        /// True: an element counts only when it lies wholly inside the box; false: when it meets it.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public bool InclusiveBoundingBox { get; set; }
    }

    public enum AdjustmentPriorityType
    {
        BringElementsToFront,
        SendElementsToBack,
        BringCategoryToFront,
        SendCategoryToBack,
        BringBoundingBoxToFront,
        SendBoundingBoxToBack
    }

    #endregion
}
