// Stand-in for the host's OperationCanceledException.
namespace Autodesk.Revit.Exceptions
{
    public class OperationCanceledException : ApplicationException
    {
        public OperationCanceledException() { }
        public OperationCanceledException(string message) : base(message) { }
        public OperationCanceledException(FunctionId id, string message) : base(id, message) { }
    }
}
