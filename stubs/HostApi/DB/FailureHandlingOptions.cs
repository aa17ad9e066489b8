// Stand-in for the host's FailureHandlingOptions.
namespace Autodesk.Revit.DB
{
    public class FailureHandlingOptions : APIObject
    {
        public bool ClearAfterRollback { get; private set; }
        public FailureHandlingOptions SetClearAfterRollback(bool value) { ClearAfterRollback = value; return this; }
    }
}
