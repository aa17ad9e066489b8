using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.SteelConnectionsDB
{
    /// <summary>
    /// A write transaction on the document and its steel model: the host's fabrication scope and
    /// a host transaction of the given name that is committed by Commit and rolled back when left
    /// uncommitted. Inside an open host transaction it only joins it.
    /// </summary>
    public class FabricationTransaction : IDisposable
    {
        private static readonly HashSet<Document> s_writeStarted = new HashSet<Document>();
        private readonly Document _doc;
        private readonly Transaction _transaction;
        private readonly bool _started;
        private readonly Autodesk.Revit.DB.Steel.FabricationTransaction _scope;

        public FabricationTransaction(Document doc, bool bQuiet, string name)
        {
            _doc = doc;
            _scope = new Autodesk.Revit.DB.Steel.FabricationTransaction(doc, bQuiet, name);
            _started = s_writeStarted.Add(doc);
            if (!doc.IsModifiable)
            {
                _transaction = new Transaction(doc, name);
                _transaction.Start();
            }
        }

        internal static bool IsStarted(Document doc)
        {
            return s_writeStarted.Contains(doc);
        }

        public void Commit()
        {
            if (_transaction != null && _transaction.GetStatus() == TransactionStatus.Started)
                _transaction.Commit();
        }

        public void Dispose()
        {
            if (_transaction != null && _transaction.GetStatus() == TransactionStatus.Started)
                _transaction.RollBack();
            if (_started)
                s_writeStarted.Remove(_doc);
            _scope.Dispose();
        }
    }

    /// <summary>
    /// Reading the steel model with nothing written back: the host's read-only fabrication scope.
    /// </summary>
    public class FabricationReadOnlyTransaction : IDisposable
    {
        private readonly Autodesk.Revit.DB.Steel.FabricationReadOnlyTransaction _scope;

        public FabricationReadOnlyTransaction(Document doc)
        {
            _scope = new Autodesk.Revit.DB.Steel.FabricationReadOnlyTransaction(doc);
        }

        public void Dispose()
        {
            _scope.Dispose();
        }
    }

    public static class FabricationOnlyTransaction
    {
        public static bool IsWriteTransactionStarted(Document doc)
        {
            return FabricationTransaction.IsStarted(doc);
        }
    }
}
