namespace Revit.PrintHarness
{
    /// <summary>
    /// Messages the add-in inside the host posts to Print Harness; "COMMAND|GUID".
    /// </summary>
    public enum PostMessage
    {
        CoreStarted,
        CoreFatalError,
        ViewFinished,
        CoreClosing
    }

    /// <summary>
    /// Questions the add-in inside the host asks Print Harness; the answer is written back.
    /// </summary>
    public enum ReceiveMessage
    {
        NextView
    }

    public delegate string MessageReceivedDelegate(ReceiveMessage message);

    public delegate void PostMessageReceivedDelegate(PostMessage message, string text);
}
