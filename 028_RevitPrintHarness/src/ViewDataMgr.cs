namespace Revit.PrintHarness
{
    /// <summary>
    /// Hands the views of the print list to the add-in one at a time and keeps the status of the
    /// view being printed.
    /// </summary>
    public class ViewDataMgr
    {
        private readonly PrintHarnessList m_viewsInfo;
        private int m_nextView;
        private int m_finishedCount;
        // Read by BGRevitMgr's crash check on a timer thread.
        private volatile ItemStatus m_currentViewStatus = ItemStatus.Waiting;

        public ViewDataMgr(PrintHarnessList viewsInfo)
        {
            m_viewsInfo = viewsInfo;
        }

        public PrintHarnessList ViewsInfo
        {
            get { return m_viewsInfo; }
        }

        public ItemStatus CurrentViewStatus
        {
            get { return m_currentViewStatus; }
        }

        public int FinishedCount
        {
            get { return m_finishedCount; }
        }

        /// <summary>
        /// Returns the id of the next view to print and marks it busy; empty when every view has
        /// been handed out.
        /// </summary>
        public string NextView()
        {
            if (m_nextView >= m_viewsInfo.Views.Count)
            {
                return string.Empty;
            }
            m_currentViewStatus = ItemStatus.Busy;
            return m_viewsInfo.Views[m_nextView++];
        }

        public void ViewFinished()
        {
            m_finishedCount++;
            m_currentViewStatus = ItemStatus.Done;
        }
    }
}
