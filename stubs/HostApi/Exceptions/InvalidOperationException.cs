// Stand-in for the host's InvalidOperationException.
namespace Autodesk.Revit.Exceptions
{
    public class InvalidOperationException : ApplicationException
    {
        public InvalidOperationException() { }
        public InvalidOperationException(string message) : base(message) { }
        public InvalidOperationException(FunctionId id, string message) : base(id, message) { }
    }
}
