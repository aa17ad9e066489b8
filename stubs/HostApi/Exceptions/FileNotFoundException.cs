// Stand-in for the host's FileNotFoundException.
namespace Autodesk.Revit.Exceptions
{
    public class FileNotFoundException : ApplicationException
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}
