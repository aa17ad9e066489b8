// Stand-in for the host's ArgumentNullException.
namespace Autodesk.Revit.Exceptions
{
    public class ArgumentNullException : ArgumentException
    {
        public ArgumentNullException() { }
        public ArgumentNullException(string message) : base(message) { }
        public ArgumentNullException(FunctionId id, string paramName) : base(id, "Value cannot be null.", paramName) { }
        public ArgumentNullException(FunctionId id, string message, string paramName) : base(id, message, paramName) { }
        public ArgumentNullException(string message, string paramName) : base(message, paramName) { }
    }
}
