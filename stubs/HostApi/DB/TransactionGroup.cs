// Stand-in for the host's TransactionGroup: several transactions kept or rolled back together.
using System;

namespace Autodesk.Revit.DB
{
    public class TransactionGroup : IDisposable
    {
        private readonly Document m_doc;
        private string m_name;
        private TransactionStatus m_status = TransactionStatus.Uninitialized;
        private DocumentState m_state;

        public TransactionGroup(Document document) : this(document, null) { }
        public TransactionGroup(Document document, string name) { m_doc = document; m_name = name; }

        public bool IsValidObject => true;
        public string GetName() => m_name;
        public void SetName(string name) => m_name = name;
        public TransactionStatus GetStatus() => m_status;
        public bool HasStarted() => m_status != TransactionStatus.Uninitialized;
        public bool HasEnded() => m_status == TransactionStatus.Committed || m_status == TransactionStatus.RolledBack;

        public TransactionStatus Start(string name) { m_name = name; return Start(); }

        public TransactionStatus Start()
        {
            if (m_doc.m_transaction != null)
                throw new Exceptions.InvalidOperationException("A transaction group cannot start inside a transaction.");
            m_state = new DocumentState(m_doc);
            m_doc.m_states.Push(m_state);
            return m_status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() => Close(TransactionStatus.Committed);
        public TransactionStatus Assimilate() => Close(TransactionStatus.Committed);

        public TransactionStatus RollBack()
        {
            CheckTop();
            m_doc.m_states.Pop().RollBack();
            return m_status = TransactionStatus.RolledBack;
        }

        private TransactionStatus Close(TransactionStatus status)
        {
            CheckTop();
            m_doc.m_states.Pop();
            if (m_doc.m_states.Count > 0) m_state.MergeInto(m_doc.m_states.Peek());
            return m_status = status;
        }

        private void CheckTop()
        {
            if (m_status != TransactionStatus.Started || m_doc.m_transaction != null || m_doc.m_states.Count == 0 || m_doc.m_states.Peek() != m_state)
                throw new Exceptions.InvalidOperationException("The transaction group is not the innermost open scope.");
        }

        public void Dispose()
        {
            if (m_status == TransactionStatus.Started) RollBack();
        }
    }
}
