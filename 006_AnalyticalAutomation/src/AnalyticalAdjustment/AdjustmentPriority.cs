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

        /// <summary>
        /// Brings the elements to the front: they keep their geometry.
        /// </summary>
        /// <param name="elements">The elements.</param>
        public static AdjustmentPriority BringElementsToFront(List<AnalyticalElement> elements)
        {
            return new AdjustmentPriority() { Type = AdjustmentPriorityType.BringElementsToFront, Elements = elements };
        }

        /// <summary>
        /// Sends the elements to the back: they move to the others.
        /// </summary>
        /// <param name="elements">The elements.</param>
        public static AdjustmentPriority SendElementsToBack(List<AnalyticalElement> elements)
        {
            return new AdjustmentPriority() { Type = AdjustmentPriorityType.SendElementsToBack, Elements = elements };
        }

        /// <summary>
        /// Brings the elements of the structural role to the front: they keep their geometry.
        /// </summary>
        /// <param name="structuralRole">The structural role of the elements.</param>
        public static AdjustmentPriority BringCategoryToFront(Autodesk.Revit.DB.Structure.AnalyticalStructuralRole structuralRole)
        {
            return new AdjustmentPriority() { Type = AdjustmentPriorityType.BringCategoryToFront, StructuralRole = structuralRole };
        }

        /// <summary>
        /// Sends the elements of the structural role to the back: they move to the others.
        /// </summary>
        /// <param name="structuralRole">The structural role of the elements.</param>
        public static AdjustmentPriority SendCategoryToBack(Autodesk.Revit.DB.Structure.AnalyticalStructuralRole structuralRole)
        {
            return new AdjustmentPriority() { Type = AdjustmentPriorityType.SendCategoryToBack, StructuralRole = structuralRole };
        }

        /// <summary>
        /// Brings the elements in the bounding box to the front: they keep their geometry.
        /// </summary>
        /// <param name="boundingBox">The bounding box.</param>
        /// <param name="inclusiveBoundingBox">True: an element counts only when it lies wholly inside the box; false: when it meets it.</param>
        public static AdjustmentPriority BringBoundingBoxToFront(BoundingBox boundingBox, bool inclusiveBoundingBox)
        {
            return new AdjustmentPriority() { Type = AdjustmentPriorityType.BringBoundingBoxToFront, BoundingBox = boundingBox, InclusiveBoundingBox = inclusiveBoundingBox };
        }

        /// <summary>
        /// Sends the elements in the bounding box to the back: they move to the others.
        /// </summary>
        /// <param name="boundingBox">The bounding box.</param>
        /// <param name="inclusiveBoundingBox">True: an element counts only when it lies wholly inside the box; false: when it meets it.</param>
        public static AdjustmentPriority SendBoundingBoxToBack(BoundingBox boundingBox, bool inclusiveBoundingBox)
        {
            return new AdjustmentPriority() { Type = AdjustmentPriorityType.SendBoundingBoxToBack, BoundingBox = boundingBox, InclusiveBoundingBox = inclusiveBoundingBox };
        }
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
