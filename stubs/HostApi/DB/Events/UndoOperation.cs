// Stand-in for the host's UndoOperation.
namespace Autodesk.Revit.DB.Events
{
    public enum UndoOperation { TransactionCommitted, TransactionUndone, TransactionRedone, TransactionGroupRolledBack, TransactionRolledBack }
}
