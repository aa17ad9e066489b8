// Stand-in for the host's save-as of the active document with its UI: the host asks the user for the
// file (HostUser.Answer, SaveFile); no answer cancels the save.
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.UI
{
    public class UISaveAsOptions
    {
        public bool ShowOverwriteWarning { get; set; }
    }

    public partial class UIDocument
    {
        public void SaveAs(UISaveAsOptions options)
        {
            string path = HostUser.Ask(HostQuestionKind.SaveFile, "Save " + Document.Title + " as", null);
            if (string.IsNullOrEmpty(path))
                throw new Exceptions.OperationCanceledException("The user cancelled the save.");
            if (options.ShowOverwriteWarning && System.IO.File.Exists(path)
                && new TaskDialog("Save As") { MainInstruction = path + " exists. Replace it?", CommonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No }.Show() != TaskDialogResult.Yes)
                throw new Exceptions.OperationCanceledException("The user kept the existing file.");
            Document.SaveAs(path, new DB.SaveAsOptions { OverwriteExistingFile = true });
        }
    }
}
