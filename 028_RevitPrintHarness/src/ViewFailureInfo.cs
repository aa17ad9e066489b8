using System;

namespace Revit.PrintHarness
{
    /// <summary>
    /// Failed exports of one view: how often, when last, and the available memory at the time.
    /// Two records of the same view are equal, so a document's list finds a view by its id.
    /// </summary>
    public class ViewFailureInfo
    {
        private string m_UniqueId;
        private DateTime m_dateTime;
        private long m_availableMemory;
        // A record is made by a failure.
        private int m_failedTimes = 1;

        public string UniqueId
        {
            get { return m_UniqueId; }
            set { m_UniqueId = value; }
        }

        public DateTime DateTime
        {
            get { return m_dateTime; }
            set { m_dateTime = value; }
        }

        public long AvailableMemory
        {
            get { return m_availableMemory; }
            set { m_availableMemory = value; }
        }

        public int FailedTimes
        {
            get { return m_failedTimes; }
            set { m_failedTimes = value; }
        }

        public override bool Equals(object obj)
        {
            ViewFailureInfo other = obj as ViewFailureInfo;
            return other != null && other.m_UniqueId == m_UniqueId;
        }

        public override int GetHashCode()
        {
            return m_UniqueId == null ? 0 : m_UniqueId.GetHashCode();
        }
    }
}
