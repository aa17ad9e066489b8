/*
 * Tracks progress that other processes report over an IPC client and exposes it as two awaitable
 * tasks. Each JSON message is parsed and routed to the first handler whose message type matches.
 * An object-ids message completes PropertyDBReady with its ready flag. Viewable-id, 2D export
 * timeout and 2D export failure messages each increase a counter in the shared
 * AdditionalClientsResult, and viewable-id messages also store their view-to-element map. When
 * those counters together reach ProcessNum minus one, AdditionalClientsCompleted completes with
 * that result. Messages that cannot be parsed or matched are only logged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autodesk.ExtractorUtility;
using log4net;

namespace Autodesk.RevitExtractor
{
  public class ExtractionStatus
  {
    /// <summary>
    /// Counts of 2D export outcomes reported by additional processes, along with the
    /// view-to-element maps they sent.
    /// </summary>
    public class AdditionalClientsResult
    {
      public int ViewableIdMsgCnt { get; set; } = 0;

      public int TimeoutMsgCnt { get; set; } = 0;

      public int ExceptionMsgCnt { get; set; } = 0;

      private readonly object listOfViewableMapsLock = new object();

      // each view corresponds to one viewable map
      private readonly List<Dictionary<string, List<string>>> listOfViewableMaps = new List<Dictionary<string, List<string>>>();
      public IList<Dictionary<string, List<string>>> ListOfViewableMaps
      {
        get
        {
          lock (listOfViewableMapsLock)
          {
            // AsReadOnly wraps the live list without copying it, so maps added later show through
            // the returned view.
            return listOfViewableMaps.AsReadOnly();
          }
        }
      }

      public override string ToString()
      {
        return string.Format("ViewableIdMsgCnt = {0}; TimeoutMsgCnt = {1}; ExceptionMsgCnt = {2}",
          ViewableIdMsgCnt, TimeoutMsgCnt, ExceptionMsgCnt);
      }

      internal void AddViewableMaps(Dictionary<string, List<string>> map)
      {
        lock (listOfViewableMapsLock)
        {
          listOfViewableMaps.Add(map);
        }
      }
    }

    private readonly ConvertionOptions options;

    public ExtractionStatus(ConvertionOptions options, IPCClient ipcClient)
    {
      this.options = options;

      IPCClient = ipcClient;
      // The tasks are taken from the completion sources once, so every caller awaits the same
      // result.
      PropertyDBReady = promisePropertyDBReady.Task;
      AdditionalClientsCompleted = promiseAdditionalClientsCompleted.Task;

      // Process messages from main window (only for the current 2D view)
      ipcClient.OnMessageReceived += OnMainProcessMessageReceived;
    }

    public IPCClient IPCClient { get; }

    public Task<bool> PropertyDBReady { get; }

    private readonly TaskCompletionSource<bool> promisePropertyDBReady = new TaskCompletionSource<bool>();

    public Task<AdditionalClientsResult> AdditionalClientsCompleted { get; }

    private readonly AdditionalClientsResult additionalClientsResult = new AdditionalClientsResult();

    private readonly TaskCompletionSource<AdditionalClientsResult> promiseAdditionalClientsCompleted = new TaskCompletionSource<AdditionalClientsResult>();

    private static readonly ILog Log = LogManager.GetLogger(typeof(ExtractionStatus));

    private void OnMainProcessMessageReceived(object sender, string jsonMsg)
    {
      var msg = MessageFactory.FromJson(jsonMsg);
      if (msg == null)
      {
        Log.Error("Failed to process message from main process. Can't convert to a known format. JSON message: " + jsonMsg);
        return;
      }

      // Object-ids messages are tried first and do not count toward the additional-clients total.
      bool hasProcessed = ProcessObjectIdsMessage(msg);
      if (!hasProcessed)
      { // can be extended in the future
        // The || chain stops at the first handler that accepts the message, so a message increases
        // at most one counter.
        hasProcessed = ProcessViewableIdMessage(msg)
          || ProcessExport2DTimeoutNotification(msg)
          || ProcessExport2DFailedNotification(msg);

        var cntSummary = additionalClientsResult;
        // Example: with ProcessNum 4, completion happens once viewable-id, timeout and failure
        // messages add up to 3, such as 2 viewable ids and 1 timeout. The check runs after every
        // non-object-ids message, so each later message makes TrySetResult return false and logs
        // an error.
        if (options.ProcessNum - 1 <= cntSummary.ViewableIdMsgCnt + cntSummary.TimeoutMsgCnt + cntSummary.ExceptionMsgCnt
          && !promiseAdditionalClientsCompleted.TrySetResult(cntSummary))
        {
          Log.Error($"Failed to set internal flag after '{msg.GetType()}' message received.");
        }
      }

      if (!hasProcessed)
      { // log messages which are not processed
        Log.Warn($"Unhandled message from main client: '${jsonMsg}'");
      }
    }

    private bool ProcessObjectIdsMessage(Message message)
    {
      if (message is DBTaskObjectIDsMsg objectIdMsg)
      {
        Log.Debug("Process object ids message");
        // Only the first object-ids message sets the result; a repeat makes TrySetResult return
        // false, which is logged as an error.
        if (!promisePropertyDBReady.TrySetResult(objectIdMsg.ready))
        {
          Log.Error($"Failed to set internal flag after '{message.GetType()}' message received.");
        }
        return true;
      }
      return false;
    }

    public bool ProcessExport2DTimeoutNotification(Message message)
    {
      if (message is Export2DTimeoutNotification)
      {
        Log.Debug("Process timeout message");
        additionalClientsResult.TimeoutMsgCnt += 1;
        return true;
      }
      return false;
    }

    public bool ProcessExport2DFailedNotification(Message message)
    {
      if (message is Export2DFailedNotification)
      {
        Log.Debug("Process exception message");
        additionalClientsResult.ExceptionMsgCnt += 1;
        return true;
      }
      return false;
    }

    public bool ProcessViewableIdMessage(Message message)
    {
      if (message is ViewableIdMsg viewIdMsg)
      {
        Log.Debug("Process viewable id message");
        additionalClientsResult.ViewableIdMsgCnt += 1;

        // The received map is stored by reference.
        additionalClientsResult.AddViewableMaps(viewIdMsg.ViewUniqueIdElemUniqueIdsMap);

        return true;
      }
      return false;
    }
  }
}
