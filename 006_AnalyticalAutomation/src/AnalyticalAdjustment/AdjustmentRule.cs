using Autodesk.DesignScript.Runtime;

namespace AnalyticalAutomation.AnalyticalAdjustment
{
    #region Adjustment Rule (AdjustmentRule.cs)

    /// <summary>
    /// One rule of an analytical adjustment. Which properties it reads depends on its type: the
    /// snapping rules read the level or grid and the tolerance, ElementToElement the tolerance and
    /// the priority set; the enable and disable rules read nothing.
    /// </summary>
    public class AdjustmentRule
    {
        [IsVisibleInDynamoLibrary(false)]
        public AdjustmentRuleType Type { get; set; }

        [IsVisibleInDynamoLibrary(false)]
        public Revit.Elements.Level Level { get; set; }

        [IsVisibleInDynamoLibrary(false)]
        public Revit.Elements.Element Grid { get; set; }

        [IsVisibleInDynamoLibrary(false)]
        public bool OnlyStructuralLevels { get; set; }

        [IsVisibleInDynamoLibrary(false)]
        public double Tolerance { get; set; }

        [IsVisibleInDynamoLibrary(false)]
        public AdjustmentPrioritySet PrioritySet { get; set; }

        /// <summary>
        /// Moves the ends and corners lying within the tolerance of the level's elevation onto it.
        /// </summary>
        /// <param name="level">The level to snap to.</param>
        /// <param name="tolerance">The largest vertical distance that is snapped.</param>
        public static AdjustmentRule SnapToLevel(Revit.Elements.Level level, double tolerance)
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.SnapToLevel, Level = level, Tolerance = tolerance };
        }

        /// <summary>
        /// Moves the ends and corners lying within the tolerance of the closest level's elevation onto it.
        /// </summary>
        /// <param name="onlyStructuralLevels">Whether only the levels marked structural are snapped to.</param>
        /// <param name="tolerance">The largest vertical distance that is snapped.</param>
        public static AdjustmentRule SnapToClosestLevel(bool onlyStructuralLevels, double tolerance)
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.SnapToClosestLevel, OnlyStructuralLevels = onlyStructuralLevels, Tolerance = tolerance };
        }

        /// <summary>
        /// Moves the ends and corners lying within the tolerance of the grids of the grid's name onto them.
        /// </summary>
        /// <param name="grid">The grid to snap to.</param>
        /// <param name="tolerance">The largest distance in plan that is snapped.</param>
        public static AdjustmentRule SnapToGrid(Revit.Elements.Element grid, double tolerance)
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.SnapToGrid, Grid = grid, Tolerance = tolerance };
        }

        /// <summary>
        /// Moves the ends and corners lying within the tolerance of any grid onto it.
        /// </summary>
        /// <param name="tolerance">The largest distance in plan that is snapped.</param>
        public static AdjustmentRule SnapToClosestGrid(double tolerance)
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.SnapToClosestGrid, Tolerance = tolerance };
        }

        /// <summary>
        /// Joins the ends and corners of the elements lying within the tolerance of each other; the
        /// elements the priority set brings to the front keep their geometry.
        /// </summary>
        /// <param name="tolerance">The largest distance that is joined.</param>
        /// <param name="prioritySet">The priorities of the elements.</param>
        public static AdjustmentRule ElementToElement(double tolerance, AdjustmentPrioritySet prioritySet)
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.ElementToElement, Tolerance = tolerance, PrioritySet = prioritySet };
        }

        /// <summary>
        /// Lets later ElementToElement rules join ends and corners to the middle of curves.
        /// </summary>
        public static AdjustmentRule EnableMiddleConnectionsToCurves()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.EnableMiddleConnectionsToCurves };
        }

        /// <summary>
        /// Lets later ElementToElement rules join ends and corners to the inside of surfaces.
        /// </summary>
        public static AdjustmentRule EnableMiddleConnectionsToSurfaces()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.EnableMiddleConnectionsToSurfaces };
        }

        /// <summary>
        /// Stops later ElementToElement rules joining ends and corners to the middle of curves.
        /// </summary>
        public static AdjustmentRule DisableMiddleConnectionsToCurves()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.DisableMiddleConnectionsToCurves };
        }

        /// <summary>
        /// Stops later ElementToElement rules joining ends and corners to the inside of surfaces.
        /// </summary>
        public static AdjustmentRule DisableMiddleConnectionsToSurfaces()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.DisableMiddleConnectionsToSurfaces };
        }

        /// <summary>
        /// Makes later ElementToElement rules keep vertical elements vertical.
        /// </summary>
        public static AdjustmentRule EnableVerticalityPreservation()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.EnableVerticalityPreservation };
        }

        /// <summary>
        /// Makes later ElementToElement rules keep horizontal elements horizontal.
        /// </summary>
        public static AdjustmentRule EnableHorizontalityPreservation()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.EnableHorizontalityPreservation };
        }

        /// <summary>
        /// Stops later ElementToElement rules keeping vertical elements vertical.
        /// </summary>
        public static AdjustmentRule DisableVerticalityPreservation()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.DisableVerticalityPreservation };
        }

        /// <summary>
        /// Stops later ElementToElement rules keeping horizontal elements horizontal.
        /// </summary>
        public static AdjustmentRule DisableHorizontalityPreservation()
        {
            return new AdjustmentRule() { Type = AdjustmentRuleType.DisableHorizontalityPreservation };
        }
    }

    public enum AdjustmentRuleType
    {
        EnableMiddleConnectionsToCurves,
        EnableMiddleConnectionsToSurfaces,
        DisableMiddleConnectionsToCurves,
        DisableMiddleConnectionsToSurfaces,
        EnableVerticalityPreservation,
        EnableHorizontalityPreservation,
        DisableVerticalityPreservation,
        DisableHorizontalityPreservation,
        SnapToLevel,
        SnapToClosestLevel,
        SnapToGrid,
        SnapToClosestGrid,
        ElementToElement
    }

    #endregion
}
