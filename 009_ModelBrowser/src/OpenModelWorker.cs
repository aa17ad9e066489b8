using System.Windows.Controls;
using Autodesk.Revit.UI;
using CEFRevitUtils.APIHandlers;
using ModelBrowser.Journal;

namespace ModelBrowser
{
    /// <summary>
    /// Represents class for accessing Revit API functionality needed to open cloud model
    /// </summary>
    public class OpenModelWorker : IExternalEventWorker
    {
        /// <summary>
        /// Passed through unparsed; OpenModelWrapper interprets both the item and the action.
        /// </summary>
        private readonly string m_itemJsonString;
        private readonly string m_action;

        public Control UIControl { get; set; }

        public OpenModelWorker(string action, string item)
        {
            m_action = action;
            m_itemJsonString = item;
        }

        #region IExternalEventWorker Implementation

        /// <summary>
        /// Runs later in the Revit API context, when the external event fires, not on the page's
        /// thread.
        /// </summary>
        public void Execute(UIApplication revitApp)
        {
            OpenModelWrapper.Execute(revitApp, UIControl, m_action, m_itemJsonString);
        }
        
        //returns unique name of the external event worker (it is used for jornalling)
        public string GetName()
        {
            // Identifies this worker in journals, so changing the name changes what journals
            // record.
            return "OpenCloudModelWorker";
        }

        /// <summary>
        /// Open cloud model
        /// </summary>
        public static bool OpenModel(Control control, string action, string item)
        {
            // A new worker per request holds its own action and item, so queued requests share no
            // state.
            var openModelWorker = new OpenModelWorker(action, item) { UIControl = control };
            return ExternalEventsManager.Instance.Execute(openModelWorker);
        }
        #endregion
    }
}
