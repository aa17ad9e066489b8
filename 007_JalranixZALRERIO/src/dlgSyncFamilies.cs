/*
 * Message dialog that shows a families folder path as a link. A static helper lets the user choose
 * a new prerequisites folder, writes it to the registry and validates it. Clicking a missing path,
 * or pressing the button, runs the helper in a mode that repeats until a valid folder is chosen or
 * the picker or the registry write ends it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using JalranixLocalisation;
using MivoVel;
using Jalranix.ZALRERIO.WindowsTools;
using static Jalranix.ZALRERIO.ItGlobals;
using IO = System.IO;
using WF = System.Windows.Forms;

namespace Jalranix.ZALRERIO
{
    public partial class DlgSyncFamilies : Form
    {
        private static readonly string _lclError = Localisation.Localise("error");
        private static readonly string _lclPrerequisitsFolderRequirements = Localisation.Localise("lclPrerequisitsFolderRequirements");
        /// <summary>
        ///  Lets the user select the prerequisites folder and stores its path in the registry.
        /// </summary>
        ///<returns>True if the update was successful</returns>
        public static bool UpdateFamilyPathRegistryDlg(IntPtr hWndOwner, bool tryOnce = true)
        {

            var fileDialog = new FolderSelectDialog();

            fileDialog.InitialDirectory = FamiliesProvider.GetFamiliesPath(FamilyGroup.None);

            if (fileDialog.Show(hWndOwner))
            {
                if (setPrerequisitesPathToRegistry(fileDialog.FileName))
                {
                    if (FamiliesProvider.ValidateContentFolder(fileDialog.FileName))
                        return true;
                    // An invalid folder is replaced in the registry by the previous path, which
                    // was the dialog's starting directory.
                    setPrerequisitesPathToRegistry(fileDialog.InitialDirectory);
                    
                    ModalDialog.Show(_lclError, _lclPrerequisitsFolderRequirements, ModalDialogButtons.Ok, ModalDialogResult.Ok);

                    // With tryOnce the caller gets false at once. Otherwise the picker opens
                    // again, recursing until a valid folder, a cancel or a failed registry write
                    // ends it.
                    if (tryOnce)
                    {
                        return false;
                    }
                    
                    return UpdateFamilyPathRegistryDlg(hWndOwner, tryOnce);
                }
            }
            return false;
        }

        public DlgSyncFamilies(string titleMessage, string message, string path)
        {
            InitializeComponent();
            Localisation.Localise(this);
            Text = titleMessage;
            lblMessage.Text = message;
            lblLink.Text = path;
        }

        #region HelperFunction
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Hides the title-bar buttons, leaving Ok as the way to close the dialog.
            ControlBox = false;
        }

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An existing folder opens in the shell. A missing one shows the requirements error
            // and then opens the folder picker.
            if(IO.Directory.Exists(lblLink.Text))
            {
                Process.Start(lblLink.Text);
            }
            else
            {
                ModalDialog.Show(_lclError, _lclPrerequisitsFolderRequirements, ModalDialogButtons.Ok, ModalDialogResult.Ok);
                btnChangeFamiliesPath_Click(sender, e);

            }
            
        }

        private void btnChangeFamiliesPath_Click(object sender, EventArgs e)
        {
            // The label is refreshed from FamiliesProvider only after a successful update.
            if (UpdateFamilyPathRegistryDlg(Handle, tryOnce: false))
                lblLink.Text = FamiliesProvider.GetFamiliesPath(FamilyGroup.None);
        }

#endregion
    }
}
