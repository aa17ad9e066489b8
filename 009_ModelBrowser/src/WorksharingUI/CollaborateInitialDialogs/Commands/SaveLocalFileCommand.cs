using System;
using System.Windows.Input;
using Autodesk.Revit.UI;

namespace ModelBrowser.WorksharingUI.CollaborateInitialDialogs.Commands
{
    public class SaveLocalFileCommand : ICommand
    {
        private UIApplication _revitUIApplication;

        public SaveLocalFileCommand(UIApplication revitUIApplication)
        {
            _revitUIApplication = revitUIApplication;
        }

        /// <summary>
        /// Available only with an application and an active document that was never saved or has
        /// unsaved changes. ActiveUIDocument is checked first, so an application with no open
        /// document returns false.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // Save local file is available if the document is untitled, or the document
            // has been modified.
            return _revitUIApplication != null
                   && _revitUIApplication.ActiveUIDocument != null
                   && _revitUIApplication.ActiveUIDocument.Document != null
                   && (Utils.DocumentWasNeverSaved(_revitUIApplication.ActiveUIDocument.Document)
                   || _revitUIApplication.ActiveUIDocument.Document.IsModified);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // Rechecked here because Execute can be called directly, as ShowCollaborateCommand
            // does, without WPF querying CanExecute first.
            if (CanExecute(parameter))
            {
                // The user must pick "save and continue"; any other answer, including closing the
                // dialog, leaves the model untouched.
                if (!showModelNotSavedDialog())
                {
                    return;
                }

                var doc = _revitUIApplication.ActiveUIDocument.Document;
                try
                {
                    // INTENTIONALLY not localized - we are saving Collaborate info to the document - any language can read this info.
                    if (Utils.DocumentWasNeverSaved(doc))
                    {
                        UISaveAsOptions saveOptions = new UISaveAsOptions();
                        saveOptions.ShowOverwriteWarning = true;
                        _revitUIApplication.ActiveUIDocument.SaveAs(saveOptions);
                    }
                    else if (doc.IsModified)
                    {
                        // A workshared model is synchronized rather than saved, so the changes reach
                        // central with a fixed comment.
                        if(doc.IsWorkshared)
                        {
                            // If this is a workshared document, then save it to the central model
                            var transactWithCentralOptions = new Autodesk.Revit.DB.TransactWithCentralOptions();
                            var syncOptions = new Autodesk.Revit.DB.SynchronizeWithCentralOptions();
                            syncOptions.Comment = "Synchronized before starting Collaboration Initiation.";
                            doc.SynchronizeWithCentral(transactWithCentralOptions, syncOptions);
                        }
                        else
                        {
                            doc.Save();
                        }
                    }
                }
                catch (Autodesk.Revit.Exceptions.ApplicationException exception)
                {
                    // A user cancel, such as dismissing the Save As dialog, is silent; every other
                    // host exception shows a dialog.
                    if (! (exception is Autodesk.Revit.Exceptions.OperationCanceledException) )
                    {
                        showModelCannotBeSaved(exception, doc);
                    }
                }
            }
        }

        public void RaiseCanExecuteChanged()
        {
            // The event fires only while the command can still run, so a listener is not told when
            // it becomes unavailable.
            if (CanExecute(null))
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns true only for the first command link; the second link or closing the dialog both
        /// return false.
        /// </summary>
        private static bool showModelNotSavedDialog()
        {
            var dlgTitle = CollaborateUIRes.CollaborateWindowTitle + " - " + CollaborateUIRes.ModelNotSavedTitle;

            TaskDialog dlg = new TaskDialog(dlgTitle);
            dlg.TitleAutoPrefix = false;
            dlg.MainInstruction = CollaborateUIRes.ModelNotSavedMessage;
            dlg.MainContent = "";
            dlg.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, CollaborateUIRes.SaveModelAndContinue);
            dlg.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, CollaborateUIRes.DontSaveModelAndCancel);

            TaskDialogResult result = dlg.Show();
            if ((int)TaskDialogResult.CommandLink1 == (int)result)
            {
                return true;
            }
            return false;
        }

        private void showModelCannotBeSaved(Autodesk.Revit.Exceptions.ApplicationException e,
                                            Autodesk.Revit.DB.Document doc)
        {
            // The model cannot be saved.

            TaskDialog td = new TaskDialog(CollaborateUIRes.ModelFileIsReadonlyTitle);

            // The read-only message needs both an InvalidOperationException and a read-only file;
            // anything else gets the generic message and is written to the journal.
            if (e is Autodesk.Revit.Exceptions.InvalidOperationException && doc.IsReadOnlyFile)
            {
                td.MainInstruction = CollaborateUIRes.ModelFileIsReadonlyMessage;
            }
            else
            {
                td.MainInstruction = CollaborateUIRes.OperationCouldNotBeCompleted;
                // The inner exception message is preferred because it usually carries the host's
                // specific reason.
                ExternalEvents.JournalUtils.JournalInitializationStatus("SaveLocalFileCommand.showModelCannotBeSaved", e.InnerException?.Message ?? e.Message);
            }
            td.MainContent = "";
            td.Show();
        }
    }

}
