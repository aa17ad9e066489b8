/*
 * Abstract base for a conversion process. Subclasses implement Start, Stop and ReportProgress,
 * while the shared reporting methods build status messages through MessageFactory and hand them to
 * ReportProgress. Each ReportPartComplete overload leads into ReportPartStatusChanged, which also
 * keeps the success and fail tallies. The completion and error reports log those tallies. Job
 * submissions and status requests reach subscribers through two events.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Autodesk.ExtractorUtility
{
    public abstract class Convertor
    {
        private readonly ILog log = LogManager.GetLogger(typeof(Convertor));
        /// <summary>
        /// Both counters change only in ReportPartStatusChanged.
        /// </summary>
        private ulong m_SuccessJobs = 0;
        private ulong m_FailJobs = 0;

        public abstract void Start();

        public abstract void Stop();

        public ulong SuccessJobs => m_SuccessJobs;
        
        public ulong FailJobs => m_FailJobs;

        protected abstract void ReportProgress(StatusReportMsg report);

        public virtual void ReportPartComplete(string filePath)
        {
            // Passing an empty dictionary routes the call to the dictionary overload with no
            // properties.
            ReportPartComplete(filePath, new Dictionary<string, string>());
        }

        public virtual void ReportPartComplete(string filePath, params KeyValuePair<string, string>[] fileProperties)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            for (int i = 0; i < fileProperties.Length; i++)
            {
                KeyValuePair<string, string> keyValuePair = fileProperties[i];
                // Dictionary.Add throws on a repeated key, so duplicate keys in fileProperties
                // fail before anything is reported.
                dictionary.Add(keyValuePair.Key, keyValuePair.Value);
            }
            ReportPartComplete(filePath, dictionary);
        }

        public virtual void ReportPartComplete(string filePath, Dictionary<string, string> fileProperties)
        {
            StatusReportMsg msg = MessageFactory.PartComplete(filePath, fileProperties);
            ReportPartStatusChanged(msg);
        }

        public virtual void ReportPartStatusChanged(StatusReportMsg msg)
        {
            // Progress is reported before the check, so a message whose text starts with "DSM_"
            // still reaches ReportProgress but is left out of both totals.
            ReportProgress(msg);
            if (!string.IsNullOrEmpty(msg.Message) && msg.Message.StartsWith("DSM_"))
            {
                return;
            }

            // Any error code other than NoError counts as a failed job.
            if (msg.ErrorCode == ErrorCodes.NoError)
                m_SuccessJobs++;
            else
                m_FailJobs++;
        }

        public virtual void ReportCompleted()
        {
            StatusReportMsg msg = MessageFactory.Completed();

            ReportProgress(msg);
            log.Info($"Success Jobs: {m_SuccessJobs}, Failed Jobs: {m_FailJobs}");
        }

        public virtual void ReportError(string message)
        {
            ReportError(message, ErrorCodes.Undefined);
        }

        public virtual void ReportError(string message, ErrorCodes errorCodes)
        {
            StatusReportMsg msg = MessageFactory.Error(message, errorCodes);

            // Errors are reported without touching the counters; only the current totals are
            // logged.
            ReportProgress(msg);
            log.Info($"Success Jobs: {m_SuccessJobs}, Failed Jobs: {m_FailJobs}");
        }
        #region events

        public event SubmitJobEvent OnSubmitJob;
        public event StatusRequestEvent OnRequestStatus;

        protected void FireSubmitJobEvent(SubmitJobMsg job)
        {
            // The null check skips the call when there are no subscribers, because invoking a null
            // event would throw.
            if (OnSubmitJob != null)
            {
                OnSubmitJob(this, job);
            }
        }

        protected void FireStatusRequestEvent(StatusRequestMsg request)
        {
            if (OnRequestStatus != null)
            {
                OnRequestStatus(this, request);
            }
        }
        #endregion
    }
}
