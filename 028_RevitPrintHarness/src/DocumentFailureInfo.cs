/*
 * Records, for one document, which views failed to export, how many times, and the available
 * memory tied to those attempts. Update merges each export result into FailedViews, matching
 * entries by UniqueId, and sets IsDirty. CanBeWithoutFailure reads the same list to judge a view
 * against the memory available now. The public properties and the parameterless constructor let
 * XmlSerializer round-trip the data, while IsDirty is left out.
 */
using System;
using System.Collections.Generic;

namespace Revit.PrintHarness
{
    public class DocumentFailureInfo
    {
        // time of failed export for each view
        // this value will be removed from failed view if exceed the max value
        private const int ViewFailureMaxCount = 3;

        private string m_documentName;
        private string m_UniqueId;
        private List<ViewFailureInfo> m_FailedViews = new List<ViewFailureInfo>();
        private bool m_isDirty;
		
        public string DocumentName
        {
            get { return m_documentName; }
            set { m_documentName = value; }
        }

        public string UniqueId
        {
            get { return m_UniqueId; }
            set { m_UniqueId = value; }
        }

        public List<ViewFailureInfo> FailedViews
        {
            get { return m_FailedViews; }
            set { m_FailedViews = value; }
        }

        /// <summary>
        /// Marked XmlIgnore, so the dirty flag is never written to or read from XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool IsDirty
        {
            get { return m_isDirty; }
            set
            {
                if (value != m_isDirty)
                {
                    m_isDirty = value;
                }
            }
        }


        /// <summary>
        /// XmlSerializer needs a parameterless constructor to rebuild the object.
        /// </summary>
        public DocumentFailureInfo()
        { 
        }

        public DocumentFailureInfo(string name, string id)
        {
            m_documentName = name;
            m_UniqueId = id;
        }

        public void Update(ViewFailureInfo vfInfo, bool succeeded)
        {
            // A successful export of a view that is not already tracked changes nothing, and
            // IsDirty stays as it was.
            if (!m_FailedViews.Contains(vfInfo) & succeeded)
            {
                return;
            }

            bool found = false;
            for (int index = 0; index < m_FailedViews.Count; index++)
            {
                if (vfInfo.UniqueId == m_FailedViews[index].UniqueId)
                {
                    m_FailedViews[index].DateTime = vfInfo.DateTime;
                    if (succeeded)
                    {
                        // On success, the stored memory is lowered only when this run used less.
                        // For example, FailedTimes 2 with 500 stored, then a success at 300, gives
                        // 300 stored and FailedTimes 1, never going below 0.
                        if (m_FailedViews[index].AvailableMemory > vfInfo.AvailableMemory)
                        {
                            m_FailedViews[index].AvailableMemory = vfInfo.AvailableMemory;
                            m_FailedViews[index].FailedTimes =
                            m_FailedViews[index].FailedTimes > 0 ?
                            m_FailedViews[index].FailedTimes - 1 : 0;
                        }
                    }
                    else  // failed
                    {
                        // On failure, the count rises but is capped at ViewFailureMaxCount, so 3
                        // stays 3. The stored memory becomes the larger of the two values.
                        m_FailedViews[index].FailedTimes =
                            m_FailedViews[index].FailedTimes < ViewFailureMaxCount ?
                            m_FailedViews[index].FailedTimes + 1 : ViewFailureMaxCount;
                        if (vfInfo.AvailableMemory > m_FailedViews[index].AvailableMemory)
                        {
                            m_FailedViews[index].AvailableMemory = vfInfo.AvailableMemory;
                        }
                    }
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                // A view seen for the first time is stored as the passed object, with its own
                // counts.
                m_FailedViews.Add(vfInfo);
            }

            IsDirty = true;
        }

        // only when the failed times less than max time(3) 
        // For those failure count that reached the max time, if current VM is more than last failed one, Revit may export successfully
       public bool CanBeWithoutFailure(string viewId, long availableVM)
        {
            foreach (ViewFailureInfo fItem in m_FailedViews)
            {
                // Returns true when a matching entry is below the cap. At the cap, returns false
                // only if the stored memory exceeds availableVM: with 800 stored, 600 gives false
                // and 900 gives true. An unknown view also gives true.
                if (fItem.UniqueId == viewId)
                {
                    if (fItem.FailedTimes < ViewFailureMaxCount)
                    {
                        return true;
                    }
                    if (fItem.AvailableMemory > availableVM)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
