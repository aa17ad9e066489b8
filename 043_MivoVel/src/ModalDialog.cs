/*
 * Wraps a Revit TaskDialog. Its properties read and write the inner dialog directly, and the
 * program's button, result and command-link enums are converted to Revit's by numeric casts. The
 * title is fixed at construction; the dialog is configured through the properties and then shown
 * with Show. The static Show displays a one-off dialog without an instance.
 */
using Autodesk.Revit.UI;

namespace MivoVel
{
    public class ModalDialog
    {

        public bool AllowCancellation
        {
            get { return _internalTaskDialog.AllowCancellation; }
            set { _internalTaskDialog.AllowCancellation = value; }
        }
        public string MainInstruction
        {
            get { return _internalTaskDialog.MainInstruction; }
            set { _internalTaskDialog.MainInstruction = value; }
        }
        public string MainContent
        {
            get { return _internalTaskDialog.MainContent; }
            set { _internalTaskDialog.MainContent = value; }
        }
        public string VerificationText
        {
            get { return _internalTaskDialog.VerificationText; }
            set { _internalTaskDialog.VerificationText = value; }
        }

        public string ExpandedContent
        {
            get { return _internalTaskDialog.ExpandedContent; }
            set { _internalTaskDialog.ExpandedContent = value; }
        }
        /// <summary>
        /// The cast keeps the number, so each ModalDialogButtons value must equal the matching
        /// TaskDialogCommonButtons flag value.
        /// </summary>
        public ModalDialogButtons CommonButtons
        {
            get { return (ModalDialogButtons)_internalTaskDialog.CommonButtons; }
            set { _internalTaskDialog.CommonButtons = (TaskDialogCommonButtons)value; }
        }
        /// <summary>
        /// The same numeric correspondence is needed between ModalDialogResult and
        /// TaskDialogResult, both here and in Show.
        /// </summary>
        public ModalDialogResult DefaultButton
        {
            get { return (ModalDialogResult)_internalTaskDialog.DefaultButton; }
            set { _internalTaskDialog.DefaultButton = (TaskDialogResult)value; }
        }
        public string Id
        {
            get { return _internalTaskDialog.Id; }
            set { _internalTaskDialog.Id = value; }
        }
        public bool TitleAutoPrefix
        {
            get { return _internalTaskDialog.TitleAutoPrefix;}
            set {_internalTaskDialog.TitleAutoPrefix = value;}
        }
        public ModalDialog(string title )
        {
            _internalTaskDialog = new TaskDialog(title);
        }
        /// <summary>
        /// Blocks until the user closes the dialog, then returns the clicked button cast to
        /// ModalDialogResult.
        /// </summary>
        public ModalDialogResult Show()
        {
            var dlgResult = _internalTaskDialog?.Show();
            return (ModalDialogResult)dlgResult.Value;
        }

        /// <summary>
        /// Created in the only constructor, so each instance holds one.
        /// </summary>
        TaskDialog _internalTaskDialog;

        /// <summary>
        /// Shows a dialog without building an instance; by default only an Ok button, which is also
        /// the default.
        /// </summary>
        public static ModalDialogResult Show(string title, string mainInstruction, ModalDialogButtons buttons = ModalDialogButtons.Ok, ModalDialogResult defaultButton = ModalDialogResult.Ok)
        {
            return (ModalDialogResult)TaskDialog.Show(title, mainInstruction, (TaskDialogCommonButtons)buttons, (TaskDialogResult)defaultButton);
        }

        /// <summary>
        /// The id is cast to TaskDialogCommandLinkId, so its numeric value picks the link slot;
        /// Show then reports a click on that link as a result value.
        /// </summary>
        public void AddCommandLink(ModalDialogCommandLinkId id, string mainContent)
        {
            _internalTaskDialog?.AddCommandLink((TaskDialogCommandLinkId)id,mainContent);
        }
    }
}
