// Stand-in for the host's ArgumentOutOfRangeException.
namespace Autodesk.Revit.Exceptions
{
    public class ArgumentOutOfRangeException : ArgumentException
    {
        public ArgumentOutOfRangeException() { }
        public ArgumentOutOfRangeException(string message) : base(message) { }
        public ArgumentOutOfRangeException(FunctionId id, string paramName) : base(id, "Value is out of range.", paramName) { }
        public ArgumentOutOfRangeException(FunctionId id, string message, string paramName) : base(id, message, paramName) { }
        public ArgumentOutOfRangeException(string message, string paramName) : base(message, paramName) { }
    }
}
