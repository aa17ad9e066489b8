/*
 * Turns the active model, if it is not yet workshared, into a workshared one. CanExecute reads the
 * active document on each call. Execute checks that document again, enables worksharing, saves,
 * reports the outcome in a task dialog and raises CanExecuteChanged so bound controls query
 * CanExecute again.
 */
using System;
using System.Windows.Input;
using Autodesk.Revit.UI;
using ModelBrowser.ExternalEvents;

namespace ModelBrowser.WorksharingUI.CollaborateInitialDialogs
{
    /// <summary>
    /// Collaboration within the network: enables worksharing on the active model (with the levels
    /// and grids workset and the default workset) and saves it as its own central model.
    /// </summary>
    public class EnableEnterpriseCollaborationCommand : ICommand
    {
        private readonly UIApplication m_app;

        public EnableEnterpriseCollaborationCommand(UIApplication app)
        {
            m_app = app;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            Autodesk.Revit.DB.Document doc = m_app?.ActiveUIDocument?.Document;
            return doc != null && !doc.IsWorkshared && doc.CanEnableWorksharing();
        }

        public void Execute(object parameter)
        {
            // A direct call on a missing or ineligible model does nothing.
            if (!CanExecute(parameter))
            {
                return;
            }

            Autodesk.Revit.DB.Document doc = m_app.ActiveUIDocument.Document;
            TaskDialog dialog = new TaskDialog(CollaborateUIRes.CollaborateWindowTitle) { TitleAutoPrefix = false };
            try
            {
                // Only the host's ApplicationException is caught below; any other exception leaves
                // Execute without a dialog and without the CanExecuteChanged raise.
                doc.EnableWorksharing(CollaborateUIRes.worksetNameGridLevel, CollaborateUIRes.worksetName);
                doc.Save();
                dialog.MainInstruction = CollaborateUIRes.CollaborateEnabledWorksharing;
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException ex)
            {
                // The failure reason goes to the journal under this command's name.
                JournalUtils.JournalInitializationStatus("EnableEnterpriseCollaborationCommand", ex.Message);
                dialog.MainInstruction = CollaborateUIRes.CollaborateEnableWorksharingFailed;
            }

            dialog.Show();
            // Raised after both success and failure; after a success the model is workshared and
            // CanExecute answers false.
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
