namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// What an alignment is made from: its JSON and the part of it that is displayed, as distances
    /// along it.
    /// </summary>
    internal class AlignmentData
    {
        public string JSON { get; set; }
        public double DisplayedStartDistance { get; set; }
        public double DisplayedEndDistance { get; set; }

        public override bool Equals(object obj) =>
            obj is AlignmentData other && other.JSON == JSON &&
            MathComparisonUtils.IsAlmostEqual(other.DisplayedStartDistance, DisplayedStartDistance) &&
            MathComparisonUtils.IsAlmostEqual(other.DisplayedEndDistance, DisplayedEndDistance);

        public override int GetHashCode() => JSON?.GetHashCode() ?? 0;
    }
}
