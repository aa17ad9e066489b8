// Stand-in for the visual-programming host's transaction services: nodes ask for a transaction and
// say when their task is done; the one transaction stays open over the whole run and the host
// commits it when the run ends.
using Autodesk.Revit.DB;

namespace RevitServices.Transactions
{
    public class TransactionManager
    {
        private static readonly TransactionManager s_instance = new TransactionManager();
        private Transaction m_transaction;

        private TransactionManager() { }

        public static TransactionManager Instance => s_instance;

        /// <summary>Starts the run's transaction on the document unless it is open already.</summary>
        public void EnsureInTransaction(Document document)
        {
            if (m_transaction != null && m_transaction.GetStatus() == TransactionStatus.Started) return;
            m_transaction = new Transaction(document, "Visual programming run");
            m_transaction.Start();
        }

        /// <summary>A node's task is done; the transaction stays open for the rest of the run.</summary>
        public void TransactionTaskDone()
        {
        }

        /// <summary>Commits the run's transaction: the host calls it when the run ends.</summary>
        public void ForceCloseTransaction()
        {
            if (m_transaction != null && m_transaction.GetStatus() == TransactionStatus.Started) m_transaction.Commit();
            m_transaction = null;
        }
    }
}
