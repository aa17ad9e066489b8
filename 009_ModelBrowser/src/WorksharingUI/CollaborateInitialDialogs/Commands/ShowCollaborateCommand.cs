/*
 * Starts collaboration on the active model. It first offers to save the model and stops if the
 * model still needs saving. It then shows the collaborate dialog modally and enables either cloud
 * or enterprise collaboration, depending on the choice made.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Autodesk.Revit.UI;
using ModelBrowser.Users;

namespace ModelBrowser.WorksharingUI.CollaborateInitialDialogs.Commands
{
    public class ShowCollaborateCommand : ICommand
    {
        private UIApplication _revitUIApplication;

        public ShowCollaborateCommand(UIApplication app)
        {
            _revitUIApplication = app;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            SaveLocalFileCommand saveLocalFile = new SaveLocalFileCommand(_revitUIApplication);
            saveLocalFile.Execute(null);
            // After the save attempt, CanExecute is still true only if the document is still
            // untitled or modified, meaning the save was declined, cancelled or failed. A model
            // that is already saved and unmodified skips the save step and continues.
            if (saveLocalFile.CanExecute(_revitUIApplication))
            {
                // There was an error saving file or save failed or save was cancelled - abort the operation
                return;
            }

            var window = new CollaborateWindow(_revitUIApplication);
            window.SetParent(_revitUIApplication.MainWindowHandle); // It's to avoid dialog pops up in the backend.
            window.ShowDialog();

            // Pattern match on the nullable result, so a false or null result does nothing.
            if (window.DialogResult is true)
            {
                if (window.UseCloudCollaboration)
                {
                    ModelBrowserApplication.SaveAsCloudModel(_revitUIApplication, true);
                }
                else
                {
                    EnableEnterpriseCollaborationCommand command = new EnableEnterpriseCollaborationCommand(_revitUIApplication);
                    command.Execute(null);
                }
            }
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
