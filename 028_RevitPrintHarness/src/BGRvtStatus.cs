namespace Revit.PrintHarness
{
    /// <summary>
    /// Status of the background host process as BGRevitMgr reports it.
    /// </summary>
    public enum BGRvtStatus
    {
        // Before the first start; never reported.
        NotStarted,
        Starting,
        Restarting,
        Started,
        Crashed,
        Closed
    }
}
