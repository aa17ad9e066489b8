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
