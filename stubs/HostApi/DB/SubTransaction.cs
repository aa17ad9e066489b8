// Stand-in for the host's SubTransaction: a part of an open transaction that can be rolled back on its own.
using System;

namespace Autodesk.Revit.DB
{
    public class SubTransaction : IDisposable
    {
        private readonly Document m_doc;
        private TransactionStatus m_status = TransactionStatus.Uninitialized;
        private DocumentState m_state;

        public SubTransaction(Document document) { m_doc = document; }

        public TransactionStatus GetStatus() => m_status;
        public bool HasStarted() => m_status != TransactionStatus.Uninitialized;
        public bool HasEnded() => m_status == TransactionStatus.Committed || m_status == TransactionStatus.RolledBack;

        public TransactionStatus Start()
        {
            if (m_doc.m_transaction == null)
                throw new Exceptions.InvalidOperationException("A sub-transaction needs an open transaction.");
            m_state = new DocumentState(m_doc);
            m_doc.m_states.Push(m_state);
            return m_status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            CheckTop();
            m_doc.m_states.Pop();
            m_state.MergeInto(m_doc.m_states.Peek());
            return m_status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            CheckTop();
            m_doc.m_states.Pop().RollBack();
            return m_status = TransactionStatus.RolledBack;
        }

        private void CheckTop()
        {
            if (m_status != TransactionStatus.Started || m_doc.m_states.Count == 0 || m_doc.m_states.Peek() != m_state)
                throw new Exceptions.InvalidOperationException("The sub-transaction is not the innermost open one.");
        }

        public void Dispose()
        {
            if (m_status == TransactionStatus.Started) RollBack();
        }
    }
}
