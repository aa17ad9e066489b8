using System;
using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// A host transaction started by ItTransactionManager. Disposing without commit rolls it back.
  /// </summary>
  public class ItTransaction : IDisposable
  {
    readonly Transaction m_transaction;

    internal ItTransaction(Document doc, string name)
    {
      m_transaction = new Transaction(doc, name);
      m_transaction.Start();
    }

    public bool isActive => m_transaction.HasStarted() && !m_transaction.HasEnded();

    public TransactionStatus commit()
    {
      return m_transaction.Commit();
    }

    public TransactionStatus rollback()
    {
      return m_transaction.RollBack();
    }

    public void Dispose()
    {
      if (isActive)
        m_transaction.RollBack();
      m_transaction.Dispose();
    }
  }

  public sealed class ItTransactionManager
  {
    public static ItTransactionManager Instance { get; } = new ItTransactionManager();

    ItTransactionManager() { }

    /// <summary>Starts a transaction on the document.</summary>
    public ItTransaction start(Document doc, string name)
    {
      return new ItTransaction(doc, name);
    }
  }
}
