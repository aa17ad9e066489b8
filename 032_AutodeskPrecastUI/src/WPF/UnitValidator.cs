namespace Autodesk.Precast.UI.WPF
{
    /// <summary>The checks a WPF validator makes of a value against its limit.</summary>
    public static class UnitValidator
    {
        public enum ValidatorType
        {
            GreaterThan,
            GreaterThanOrEqual,
            LessThan,
            LessThanOrEqual,
        }
    }
}
