namespace Revit.PrintHarness
{
    /// <summary>
    /// Status of a view in the print list.
    /// </summary>
    public enum ItemStatus
    {
        Waiting,
        Busy,
        Done
    }
}
