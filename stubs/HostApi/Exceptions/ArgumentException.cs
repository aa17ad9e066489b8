// Stand-in for the host's ArgumentException.
namespace Autodesk.Revit.Exceptions
{
    public class ArgumentException : ApplicationException
    {
        public ArgumentException() { }
        public ArgumentException(string message) : base(message) { }
        public ArgumentException(FunctionId id, string message) : base(id, message) { }
        public ArgumentException(FunctionId id, string message, string paramName) : base(id, message) { ParamName = paramName; }
        public ArgumentException(string message, string paramName) : base(message) { ParamName = paramName; }
        public string ParamName { get; }
    }
}
