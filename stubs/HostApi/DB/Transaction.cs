// Stand-in for the host's Transaction: the only scope in which a document may change. Commit keeps
// the changes (running the updaters and raising DocumentChanged); RollBack restores the document.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Transaction : IDisposable
    {
        private readonly Document m_doc;
        private string m_name;
        private TransactionStatus m_status = TransactionStatus.Uninitialized;

        public Transaction(Document document) : this(document, null) { }

        public Transaction(Document document, string name)
        {
            m_doc = document ?? throw new Exceptions.ArgumentNullException("document", "document");
            m_name = name;
        }

        /// <summary>
        /// This stays true even after Dispose here, unlike Revit, where a disposed object reports
        /// false.
        /// </summary>
        public bool IsValidObject => true;
        public string GetName() => m_name;
        public void SetName(string name) => m_name = name;
        public TransactionStatus GetStatus() => m_status;
        public bool HasStarted() => m_status != TransactionStatus.Uninitialized;
        public bool HasEnded() => m_status == TransactionStatus.Committed || m_status == TransactionStatus.RolledBack;

        public TransactionStatus Start(string name) { m_name = name; return Start(); }

        public TransactionStatus Start()
        {
            if (m_status != TransactionStatus.Uninitialized)
                throw new Exceptions.InvalidOperationException("The transaction has already been started.");
            if (m_doc.m_transaction != null)
                throw new Exceptions.InvalidOperationException("The document already has an open transaction.");
            if (string.IsNullOrEmpty(m_name))
                throw new Exceptions.InvalidOperationException("A transaction needs a name to start.");
            m_doc.m_states.Push(new DocumentState(m_doc));
            m_doc.m_transaction = this;
            return m_status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() => Commit(null);

        /// <summary>
        /// This always ends Committed here and ignores the options; in Revit, failure processing
        /// can roll the transaction back or leave it pending.
        /// </summary>
        public TransactionStatus Commit(FailureHandlingOptions options)
        {
            CheckOpen();
            DocumentState state = m_doc.m_states.Peek();
            UpdaterRegistry.RunUpdaters(m_doc, state);
            m_doc.m_states.Pop();
            m_doc.m_transaction = null;
            m_status = TransactionStatus.Committed;
            if (m_doc.m_states.Count > 0)
                state.MergeInto(m_doc.m_states.Peek());
            if (state.Added.Count + state.Modified.Count + state.Deleted.Count > 0)
            {
                m_doc.IsModified = true;
                m_doc.Application.RaiseDocumentChanged(m_doc, state, new List<string> { m_name });
            }
            return m_status;
        }

        public TransactionStatus RollBack() => RollBack(null);

        public TransactionStatus RollBack(FailureHandlingOptions options)
        {
            CheckOpen();
            m_doc.m_states.Pop().RollBack();
            m_doc.m_transaction = null;
            return m_status = TransactionStatus.RolledBack;
        }

        /// <summary>
        /// The options are dropped here, unlike Revit, which applies them when the transaction is
        /// committed or rolled back.
        /// </summary>
        public void SetFailureHandlingOptions(FailureHandlingOptions options) { }

        private void CheckOpen()
        {
            if (m_status != TransactionStatus.Started || m_doc.m_transaction != this)
                throw new Exceptions.InvalidOperationException("The transaction is not open.");
        }

        /// <summary>A transaction left open when disposed is rolled back.</summary>
        public void Dispose()
        {
            if (m_status == TransactionStatus.Started && m_doc.m_transaction == this)
                RollBack();
        }
    }
}
