// Stand-in for the host's ModificationOutsideTransactionException: a model change without an open transaction.
namespace Autodesk.Revit.Exceptions
{
    public class ModificationOutsideTransactionException : InvalidOperationException
    {
        public ModificationOutsideTransactionException(string message) : base(message) { }
    }
}
