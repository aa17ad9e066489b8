using System;

namespace Revit.PrintHarness
{
    /// <summary>
    /// Failed exports of one view: how often, when last, and the available memory at the time.
    /// Two records of the same view are equal, so a document's list finds a view by its id.
    /// </summary>
    public class ViewFailureInfo
    {
        public string UniqueId { get; set; }

        public DateTime DateTime { get; set; }

        public long AvailableMemory { get; set; }

        // A record is made by a failure.
        public int FailedTimes { get; set; } = 1;

        public override bool Equals(object obj)
        {
            ViewFailureInfo other = obj as ViewFailureInfo;
            return other != null && other.UniqueId == UniqueId;
        }

        public override int GetHashCode()
        {
            return UniqueId == null ? 0 : UniqueId.GetHashCode();
        }
    }
}
