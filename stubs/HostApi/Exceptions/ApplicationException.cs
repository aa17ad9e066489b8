// Stand-in for the host's base API exception.
namespace Autodesk.Revit.Exceptions
{
    public class ApplicationException : System.ApplicationException
    {
        public ApplicationException() { }
        public ApplicationException(string message) : base(message) { }
        public ApplicationException(string message, System.Exception inner) : base(message, inner) { }
        public ApplicationException(FunctionId id, string message) : base(message) { FunctionId = id; }
        public FunctionId FunctionId { get; }
    }
}
