using System.Collections.Generic;

namespace Revit.PrintHarness
{
    /// <summary>
    /// What one Print Harness run prints: the host executable to start and the views to print.
    /// </summary>
    public class PrintHarnessList
    {
        private readonly string m_revitPath;
        private readonly List<string> m_views;

        public PrintHarnessList(string revitPath, IEnumerable<string> views)
        {
            m_revitPath = revitPath;
            m_views = new List<string>(views);
        }

        public string RevitPath
        {
            get { return m_revitPath; }
        }

        /// <summary>
        /// Unique ids of the views to print, in print order.
        /// </summary>
        public List<string> Views
        {
            get { return m_views; }
        }
    }
}
