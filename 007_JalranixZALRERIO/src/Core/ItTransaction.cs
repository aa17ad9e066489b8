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

    internal void setFailureHandlingOptions(FailureHandlingOptions options)
    {
      m_transaction.SetFailureHandlingOptions(options);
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

    /// <summary>Rolls back and writes the reason to the trace.</summary>
    public TransactionStatus rollback(string reason)
    {
      System.Diagnostics.Trace.WriteLine(reason);
      return rollback();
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

    /// <summary>Starts a transaction on the document; with failure options, they are set on it.</summary>
    public ItTransaction start(Document doc, string name, FailureHandlingOptions options = null)
    {
      var t = new ItTransaction(doc, name);
      if (options != null)
        t.setFailureHandlingOptions(options);
      return t;
    }
  }
}
