using Jalranix.ZALRERIO;
using Utility = Autodesk.Precast.UI.General;

namespace Autodesk.Precast.UI.CNC
{
    public partial class CNCSettingsForm
    {
        /// <summary>
        /// Error messages
        /// </summary>
        static readonly string helpLink = JalranixLocalisation.Localisation.Localise("helpLinkCNCSettings");
        static readonly string _errorTitleNoOutputPath = JalranixLocalisation.Localisation.Localise("error");
        static readonly string _errorMessageNoOutputPath = JalranixLocalisation.Localisation.Localise("errorCNCMessageNoOutputPath");
        static readonly string _errorTitleInvalidOutputPath = JalranixLocalisation.Localisation.Localise("errorCNCTitleInvalidOutputPath");
        static readonly string _errorMessageInvalidOutputPath = JalranixLocalisation.Localisation.Localise("errorCNCMessageInvalidOutputPath");
        static readonly string _errorTitleNoOutputFormatSelected = JalranixLocalisation.Localisation.Localise("errorCNCTitleNoOutputFormatSelected");
        static readonly string _errorMessageNoOutputFormatSelected = JalranixLocalisation.Localisation.Localise("errorCNCMessageNoOutputFormatSelected");
        static readonly string _errorTitleOutputPathSecurityError = JalranixLocalisation.Localisation.Localise("errorCNCTitleOutputPathSecurityError");
        static readonly string _errorMessageOutputPathSecurityError = JalranixLocalisation.Localisation.Localise("errorCNCMessageOutputPathSecurityError");

        private const string mruKeyName = "CNCSettingsForm";
        private const string mruOutputPath = "CNCOutputPath";
        private const string mruUniCAM52 = "UniCAM52";
        private const string mruUniCAM6 = "UniCAM6";
        private const string mruPXML13 = "PXML13";
        private const string mruUXML701 = "UXML701";
        private const string mruMultipleFiles = "mruMultipleFiles";
        private const string mruSubfolderElementType = "mruSubfolderElementType";
        private const string mruCNConShopDWG = "mruCNConShopDWG";
        private const string mruOverwrite = "mruOverwrite";
        private const string mruGenCamOnly = "mruGenCamOnly";
        private const string mruTurnedElement = "mruTurnedElement";
        private const string mruProductionTableWidth = "mruProductionTableWidth";

        private Utility.ItRecentlyUsed mru;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpCamExportType;
        private System.Windows.Forms.CheckBox chkPXML13;
        private System.Windows.Forms.CheckBox chkUniCAM52;
        private System.Windows.Forms.GroupBox grpCamExportSettings;
        private System.Windows.Forms.Button cmdCamGenerate;
        private System.Windows.Forms.Button cmdCancel;
        private CNC.UserControlConfigurationCNC userControlConfigurationUniCAM;
        private System.Windows.Forms.CheckBox chkUniCAM60;
        private System.Windows.Forms.LinkLabel linkLabelHelp;
        private System.Windows.Forms.CheckBox chkUXML701;
        private Jalranix.ZALRERIO.ItTabControl itTabControl1;
        private System.Windows.Forms.TabPage tpCAMFormats;
        private System.Windows.Forms.TabPage tpElementProperties;
        private System.Windows.Forms.GroupBox grpElementPropertiesDoubleWall;
        private System.Windows.Forms.CheckBox cbTurnedElement;
        private Precast.UI.Config.ItUserControlLabelTextBox ucProductionTableWidth;

        public Autodesk.Revit.DB.Document Doc { get; set; } = null;

        public bool AssemblyGeneralSelected { get; set; } = true;

        public bool AssemblyPrecastSelected { get; set; } = true;



        public CNCSettingsForm(Autodesk.Revit.DB.Document doc)
        {
            this.InitializeComponent();
            this.Doc = doc;

            this.ucProductionTableWidth.ValidatedEventHandler += this.userControl_Validated;
            this.ucProductionTableWidth.addDoubleValidityCheck(Jalranix.ZALRERIO.ItExtensions.Ge, 0.0, Config.UiValidator.msgMustBeGreaterThenOrEqual);

            if (!Jalranix.ZALRERIO.DbgModesContainer.Instance().CamExportShowElementPropertiesTab)
            {
                //removing element properties tab.
                this.itTabControl1.TabPages.RemoveAt(1);
            }

            JalranixLocalisation.Localisation.Localise(this);
        }

        public void userControl_Validated(object sender, System.EventArgs args)
        {
            //updating generate button
            Precast.UI.Config.ValidatableUserControl.ToggleControlEnableState(this, this.cmdCamGenerate);
        }

        #region Public getters

        public bool DoUniCAM52
        {
            get
            {
                return chkUniCAM52.Checked;
            }
        }

        public bool DoUniCAM6
        {
            get
            {
                return chkUniCAM60.Checked;
            }
        }

        public bool DoPXML13
        {
            get
            {
                return chkPXML13.Checked;
            }
        }

        public bool DoUXML701
        {
            get
            {
                return chkUXML701.Checked;
            }
        }

        public bool MultipleEmenentInAFile
        {
            get
            {
                return userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Checked;
            }
        }

        public bool CreateSubfoldersForeEachProductType
        {
            get
            {
                return userControlConfigurationUniCAM.chkCamOneFolderPerElementType.Checked;
            }
        }

        public bool OverwriteExistingFiles
        {
            get
            {
                return userControlConfigurationUniCAM.chkCamOverwriteWithoutPrompting.Checked;
            }
        }

        public bool GenCamOnly
        {
            get
            {
                return userControlConfigurationUniCAM.chkGenCamOnly.Checked;
            }
        }

        public string OutputPath
        {
            get
            {
                return userControlConfigurationUniCAM.textBoxPath.Text;
            }
            set
            {
                userControlConfigurationUniCAM.textBoxPath.Text = value;
            }
        }

        public bool TurnedElement
        {
            get
            {
                return this.cbTurnedElement.Checked;
            }
        }

        public double ProductionTableWidth
        {
            get
            {
                return this.ucProductionTableWidth.DoubleValue;
            }
        }

        #endregion

        #region Event handlers

        private void EventHandlerFunc_Load(object sender, System.EventArgs e)
        {
            this.mru = Utility.ItRecentlyUsed.getRecentlyUsedData();
            showMruDataInDialog();

            userControlConfigurationUniCAM.SelectPath += new System.EventHandler(this.SelectPath);
        }

        private void saveMruData()
        {
            var mruDict = this.mru.getLiveDict(mruKeyName);

            mruDict[mruUniCAM52] = chkUniCAM52.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruUniCAM6] = chkUniCAM60.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruPXML13] = chkPXML13.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruUXML701] = chkUXML701.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruOutputPath] = userControlConfigurationUniCAM.textBoxPath.Text;
            mruDict[mruMultipleFiles] = userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruSubfolderElementType] = userControlConfigurationUniCAM.chkCamOneFolderPerElementType.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruCNConShopDWG] = userControlConfigurationUniCAM.checkBoxCNConShopDWG.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruOverwrite] = userControlConfigurationUniCAM.chkCamOverwriteWithoutPrompting.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruGenCamOnly] = userControlConfigurationUniCAM.chkGenCamOnly.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruTurnedElement] = this.cbTurnedElement.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            mruDict[mruProductionTableWidth] = this.ucProductionTableWidth.DoubleValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

            this.mru.saveRecentlyUsedData(true);
        }

        private void showMruDataInDialog()
        {
            userControlConfigurationUniCAM.chkGenCamOnly.CheckedChanged += this.chkGenCamOnly_CheckedChanged;

            var dict = this.mru.getLiveDict(mruKeyName);

            chkUniCAM52.Checked = false;
            chkUniCAM60.Checked = false;
            chkPXML13.Checked = false;
            chkUXML701.Checked = false;
            userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Checked = false;
            userControlConfigurationUniCAM.chkCamOneFolderPerElementType.Checked = false;
            userControlConfigurationUniCAM.checkBoxCNConShopDWG.Checked = false;
            userControlConfigurationUniCAM.chkCamOverwriteWithoutPrompting.Checked = false;
            userControlConfigurationUniCAM.chkGenCamOnly.Checked = false;


            if (dict.TryGetValue(mruOutputPath, out string outputPath))
            {
                userControlConfigurationUniCAM.textBoxPath.Text = outputPath;
            }
            else
            {
                userControlConfigurationUniCAM.textBoxPath.Text = "";
            }

            var readBool = new System.Action<System.Windows.Forms.CheckBox, string>((System.Windows.Forms.CheckBox box, string key) =>
            {
                if (dict.TryGetValue(key, out string tempstr))
                {
                    bool.TryParse(tempstr, out bool tempbool);
                    box.Checked = tempbool;
                }
            });

            readBool(chkUniCAM52, mruUniCAM52);
            readBool(chkUniCAM60, mruUniCAM6);
            readBool(chkPXML13, mruPXML13);
            readBool(chkUXML701, mruUXML701);
            readBool(userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile, mruMultipleFiles);
            readBool(userControlConfigurationUniCAM.chkCamOneFolderPerElementType, mruSubfolderElementType);
            readBool(userControlConfigurationUniCAM.checkBoxCNConShopDWG, mruCNConShopDWG);
            readBool(userControlConfigurationUniCAM.chkCamOverwriteWithoutPrompting, mruOverwrite);
            readBool(userControlConfigurationUniCAM.chkGenCamOnly, mruGenCamOnly);
            readBool(this.cbTurnedElement, mruTurnedElement);

            if (dict.TryGetValue(mruProductionTableWidth, out string production_table_width))
            {
                double width = 0.0;
                if (double.TryParse(production_table_width, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out width))
                {
                    this.ucProductionTableWidth.DoubleValue = width;
                }
                else
                {
                    // Default
                    this.ucProductionTableWidth.DoubleValue = Jalranix.ZALRERIO.ItConstants.productionTableWidth;
                }
            }
            else
            {
                // Default
                this.ucProductionTableWidth.DoubleValue = Jalranix.ZALRERIO.ItConstants.productionTableWidth;
            }

            if (chkPXML13.Checked == false)
            {
                userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Checked = false;
                userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Enabled = false;
            }
        }

        private void chkGenCamOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            bool enable = chkPXML13.Checked && this.AssemblyPrecastSelected && (userControlConfigurationUniCAM.chkGenCamOnly.Checked == false);
            userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Enabled = enable;
            if (enable == false)
            {
                userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Checked = false;
            }
        }

        private void EventHandlerFunc_GenerateCNCFile(object sender, System.EventArgs e)
        {
            // check if outputpath is valid
            if (this.CheckOutputPath() == false)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // check if at least one format is selected
            if (this.IsAtLeastOneFormatSelected() == true)
            {
                MivoVel.ModalDialog.Show(
                    _errorTitleNoOutputFormatSelected,
                    _errorMessageNoOutputFormatSelected,
                    MivoVel.ModalDialogButtons.Ok,
                    MivoVel.ModalDialogResult.Ok);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // save mru
            this.saveMruData();
        }

        private bool IsAtLeastOneFormatSelected()
        {
            return this.DoPXML13 == false &&
                   this.DoUniCAM52 == false &&
                   this.DoUniCAM6 == false &&
                   this.DoUXML701 == false;
        }

        private bool CheckOutputPath()
        {
            if (false == this.TestOutputPathStringValid())
            {
                return false;
            }

            // output path OK, test subfolder and prepare result value
            System.IO.DirectoryInfo dir;
            bool CheckResult = this.CreateOutputPathFolder(out dir, out bool SecurityProblem);
            if (CheckResult == true)
            {
                // create folder OK, test if files are writeable
                CheckResult = TestFileCreation(dir, out SecurityProblem);
            }

            if (true == SecurityProblem)
            {
                MivoVel.ModalDialog.Show(
                    _errorTitleOutputPathSecurityError,
                    _errorMessageOutputPathSecurityError,
                    MivoVel.ModalDialogButtons.Retry | MivoVel.ModalDialogButtons.Cancel,
                    MivoVel.ModalDialogResult.Cancel);

                return false;
            }

            if (!CheckResult)
            {
                MivoVel.ModalDialog.Show(
                    _errorTitleInvalidOutputPath,
                    _errorMessageInvalidOutputPath,
                    MivoVel.ModalDialogButtons.Retry | MivoVel.ModalDialogButtons.Cancel,
                    MivoVel.ModalDialogResult.Cancel);

                return false;
            }

            return true;
        }

        private bool CreateOutputPathFolder(out System.IO.DirectoryInfo dir, out bool securityProblem)
        {
            bool OutputPathOk = false;
            securityProblem = false;
            dir = null;

            // better try to create the output folder!!
            // output path set to new folder is no error!
            try
            {
                dir = System.IO.Directory.CreateDirectory(this.OutputPath);
                OutputPathOk = dir.isNotNull();
            }
            catch (System.UnauthorizedAccessException exc)
            {
                exc.unused();
                securityProblem = true;
            }
            catch (System.Exception exc)
            {
                exc.unused();
                // ignore, is already handled by default result initialization
            }

            return OutputPathOk;
        }

        private bool TestOutputPathStringValid()
        {
            // check if output path string is valid
            if (string.IsNullOrWhiteSpace(this.OutputPath))
            {
                MivoVel.ModalDialog.Show(
                    _errorTitleNoOutputPath,
                    _errorMessageNoOutputPath,
                    MivoVel.ModalDialogButtons.Ok,
                    MivoVel.ModalDialogResult.Ok);

                return false;
            }

            // output path OK!
            return true;
        }

        private static bool TestFileCreation(
            System.IO.DirectoryInfo dir,
            out bool securityProblem)
        {
            bool CheckResult = true;
            securityProblem = false;

            // third test: try to create tem files in output folder!
            try
            {
                string NewFileName = System.IO.Path.GetRandomFileName();
                string NewPath = System.IO.Path.Combine(dir.FullName, NewFileName);
                System.IO.FileInfo fi = new System.IO.FileInfo(NewPath);
                if (fi.Exists == true)
                {
                    NewFileName = System.IO.Path.GetRandomFileName();
                    NewPath = System.IO.Path.Combine(dir.FullName, NewFileName);
                    fi = new System.IO.FileInfo(NewPath);
                    if (fi.Exists == true)
                    {
                        CheckResult = false;
                    }
                }

                if (CheckResult == true)
                {
                    // can create files with this name
                    System.IO.FileStream stream = fi.Create();
                    stream.Close();
                    stream = fi.Create();
                    stream.Close();
                    fi.Delete();
                }
            }
            catch (System.UnauthorizedAccessException exc)
            {
                exc.unused();
                securityProblem = true;
                CheckResult = false;
            }
            catch (System.Exception exc)
            {
                exc.unused();
                // ignore, is already handled by default result initialization
                CheckResult = false;
            }

            return CheckResult;
        }

        private void SelectPath(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog.Description = JalranixLocalisation.Localisation.Localise("descSelectTargetFolder");

            string strPath = string.IsNullOrWhiteSpace(this.OutputPath) ? System.IO.Path.DirectorySeparatorChar.ToString() : this.OutputPath;

            try
            {
                folderBrowserDialog.SelectedPath = System.IO.Path.GetFullPath(strPath);
            }
            catch (System.Exception exc)
            {
                exc.unused();
            }

            var result = folderBrowserDialog.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            this.OutputPath = folderBrowserDialog.SelectedPath;
        }

        private void linkLabelHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(helpLink);
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void OnCheckedPXML(object sender, System.EventArgs e)
        {
            bool enable = chkPXML13.Checked && this.AssemblyPrecastSelected && (userControlConfigurationUniCAM.chkGenCamOnly.Checked == false);
            userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Enabled = enable;
            if (enable == false)
            {
                userControlConfigurationUniCAM.chkCamMultipleElementsInOneFile.Checked = false;
            }
        }

        private void CNCSettingsForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Diagnostics.Process.Start(helpLink);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdCamGenerate = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
            this.itTabControl1 = new Jalranix.ZALRERIO.ItTabControl();
            this.tpCAMFormats = new System.Windows.Forms.TabPage();
            this.grpCamExportType = new System.Windows.Forms.GroupBox();
            this.chkUXML701 = new System.Windows.Forms.CheckBox();
            this.chkPXML13 = new System.Windows.Forms.CheckBox();
            this.chkUniCAM60 = new System.Windows.Forms.CheckBox();
            this.chkUniCAM52 = new System.Windows.Forms.CheckBox();
            this.grpCamExportSettings = new System.Windows.Forms.GroupBox();
            this.userControlConfigurationUniCAM = new UserControlConfigurationCNC();
            this.tpElementProperties = new System.Windows.Forms.TabPage();
            this.grpElementPropertiesDoubleWall = new System.Windows.Forms.GroupBox();
            this.ucProductionTableWidth = new Precast.UI.Config.ItUserControlLabelTextBox();
            this.cbTurnedElement = new System.Windows.Forms.CheckBox();
            this.itTabControl1.SuspendLayout();
            this.tpCAMFormats.SuspendLayout();
            this.grpCamExportType.SuspendLayout();
            this.grpCamExportSettings.SuspendLayout();
            this.tpElementProperties.SuspendLayout();
            this.grpElementPropertiesDoubleWall.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCamGenerate
            // 
            this.cmdCamGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCamGenerate.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.cmdCamGenerate.Location = new System.Drawing.Point(288, 274);
            this.cmdCamGenerate.Name = "cmdCamGenerate";
            this.cmdCamGenerate.Size = new System.Drawing.Size(95, 25);
            this.cmdCamGenerate.TabIndex = 5;
            this.cmdCamGenerate.Text = "Generate";
            this.cmdCamGenerate.UseVisualStyleBackColor = true;
            this.cmdCamGenerate.Click += new System.EventHandler(this.EventHandlerFunc_GenerateCNCFile);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(389, 274);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(95, 25);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // linkLabelHelp
            // 
            this.linkLabelHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelHelp.AutoSize = true;
            this.linkLabelHelp.Location = new System.Drawing.Point(11, 279);
            this.linkLabelHelp.Name = "linkLabelHelp";
            this.linkLabelHelp.Size = new System.Drawing.Size(84, 13);
            this.linkLabelHelp.TabIndex = 7;
            this.linkLabelHelp.TabStop = true;
            this.linkLabelHelp.Text = "Export Settings?";
            this.linkLabelHelp.Visible = false;
            this.linkLabelHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHelp_LinkClicked);
            // 
            // itTabControl1
            // 
            this.itTabControl1.Controls.Add(this.tpCAMFormats);
            this.itTabControl1.Controls.Add(this.tpElementProperties);
            this.itTabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.itTabControl1.Location = new System.Drawing.Point(7, 12);
            this.itTabControl1.Name = "itTabControl1";
            this.itTabControl1.SelectedIndex = 0;
            this.itTabControl1.Size = new System.Drawing.Size(485, 251);
            this.itTabControl1.TabIndex = 8;
            // 
            // tpCAMFormats
            // 
            this.tpCAMFormats.BackColor = System.Drawing.SystemColors.Control;
            this.tpCAMFormats.Controls.Add(this.grpCamExportType);
            this.tpCAMFormats.Controls.Add(this.grpCamExportSettings);
            this.tpCAMFormats.Location = new System.Drawing.Point(4, 22);
            this.tpCAMFormats.Name = "tpCAMFormats";
            this.tpCAMFormats.Padding = new System.Windows.Forms.Padding(3);
            this.tpCAMFormats.Size = new System.Drawing.Size(477, 225);
            this.tpCAMFormats.TabIndex = 0;
            this.tpCAMFormats.Text = "CAM Formats";
            // 
            // grpCamExportType
            // 
            this.grpCamExportType.Controls.Add(this.chkUXML701);
            this.grpCamExportType.Controls.Add(this.chkPXML13);
            this.grpCamExportType.Controls.Add(this.chkUniCAM60);
            this.grpCamExportType.Controls.Add(this.chkUniCAM52);
            this.grpCamExportType.Location = new System.Drawing.Point(16, 6);
            this.grpCamExportType.Name = "grpCamExportType";
            this.grpCamExportType.Size = new System.Drawing.Size(439, 66);
            this.grpCamExportType.TabIndex = 0;
            this.grpCamExportType.TabStop = false;
            this.grpCamExportType.Text = "Export type";
            // 
            // chkUXML701
            // 
            this.chkUXML701.AutoSize = true;
            this.chkUXML701.Location = new System.Drawing.Point(199, 17);
            this.chkUXML701.Name = "chkUXML701";
            this.chkUXML701.Size = new System.Drawing.Size(147, 17);
            this.chkUXML701.TabIndex = 4;
            this.chkUXML701.Text = "UXML(Unitechnik V7.0.1)";
            this.chkUXML701.UseVisualStyleBackColor = true;
            // 
            // chkPXML13
            // 
            this.chkPXML13.AutoSize = true;
            this.chkPXML13.Location = new System.Drawing.Point(199, 40);
            this.chkPXML13.Name = "chkPXML13";
            this.chkPXML13.Size = new System.Drawing.Size(149, 17);
            this.chkPXML13.TabIndex = 3;
            this.chkPXML13.Text = "PXML(ProgressXML V1.3)";
            this.chkPXML13.UseVisualStyleBackColor = true;
            this.chkPXML13.CheckedChanged += new System.EventHandler(this.OnCheckedPXML);
            // 
            // chkUniCAM60
            // 
            this.chkUniCAM60.AutoSize = true;
            this.chkUniCAM60.Location = new System.Drawing.Point(10, 40);
            this.chkUniCAM60.Name = "chkUniCAM60";
            this.chkUniCAM60.Size = new System.Drawing.Size(147, 17);
            this.chkUniCAM60.TabIndex = 2;
            this.chkUniCAM60.Text = "UniCAM(Unitechnik V6.0)";
            this.chkUniCAM60.UseVisualStyleBackColor = true;
            // 
            // chkUniCAM52
            // 
            this.chkUniCAM52.AutoSize = true;
            this.chkUniCAM52.Location = new System.Drawing.Point(10, 20);
            this.chkUniCAM52.Name = "chkUniCAM52";
            this.chkUniCAM52.Size = new System.Drawing.Size(147, 17);
            this.chkUniCAM52.TabIndex = 1;
            this.chkUniCAM52.Text = "UniCAM(Unitechnik V5.2)";
            this.chkUniCAM52.UseVisualStyleBackColor = true;
            // 
            // grpCamExportSettings
            // 
            this.grpCamExportSettings.Controls.Add(this.userControlConfigurationUniCAM);
            this.grpCamExportSettings.Location = new System.Drawing.Point(16, 78);
            this.grpCamExportSettings.Name = "grpCamExportSettings";
            this.grpCamExportSettings.Size = new System.Drawing.Size(439, 139);
            this.grpCamExportSettings.TabIndex = 4;
            this.grpCamExportSettings.TabStop = false;
            this.grpCamExportSettings.Text = "Export Settings";
            // 
            // userControlConfigurationUniCAM
            // 
            this.userControlConfigurationUniCAM.Location = new System.Drawing.Point(6, 15);
            this.userControlConfigurationUniCAM.Name = "userControlConfigurationUniCAM";
            this.userControlConfigurationUniCAM.Size = new System.Drawing.Size(425, 115);
            this.userControlConfigurationUniCAM.TabIndex = 0;
            // 
            // tpElementProperties
            // 
            this.tpElementProperties.BackColor = System.Drawing.SystemColors.Control;
            this.tpElementProperties.Controls.Add(this.grpElementPropertiesDoubleWall);
            this.tpElementProperties.Location = new System.Drawing.Point(4, 22);
            this.tpElementProperties.Name = "tpElementProperties";
            this.tpElementProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tpElementProperties.Size = new System.Drawing.Size(477, 225);
            this.tpElementProperties.TabIndex = 1;
            this.tpElementProperties.Text = "Element Properties";
            // 
            // grpElementPropertiesDoubleWall
            // 
            this.grpElementPropertiesDoubleWall.Controls.Add(this.ucProductionTableWidth);
            this.grpElementPropertiesDoubleWall.Controls.Add(this.cbTurnedElement);
            this.grpElementPropertiesDoubleWall.Location = new System.Drawing.Point(21, 18);
            this.grpElementPropertiesDoubleWall.Name = "grpElementPropertiesDoubleWall";
            this.grpElementPropertiesDoubleWall.Size = new System.Drawing.Size(427, 117);
            this.grpElementPropertiesDoubleWall.TabIndex = 0;
            this.grpElementPropertiesDoubleWall.TabStop = false;
            this.grpElementPropertiesDoubleWall.Text = "groupBox1";
            // 
            // ucProductionTableWidth
            // 
            this.ucProductionTableWidth._LabelName = "Number";
            this.ucProductionTableWidth._ValueUnitType = Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.ucProductionTableWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucProductionTableWidth.EnabledTextBox = true;
            this.ucProductionTableWidth.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucProductionTableWidth.ErrorForeColor = System.Drawing.Color.Black;
            this.ucProductionTableWidth.Label = "labelText";
            this.ucProductionTableWidth.Location = new System.Drawing.Point(12, 52);
            this.ucProductionTableWidth.MaxLength = 32767;
            this.ucProductionTableWidth.Name = "ucProductionTableWidth";
            this.ucProductionTableWidth.NameTextBox = "";
            this.ucProductionTableWidth.Size = new System.Drawing.Size(377, 26);
            this.ucProductionTableWidth.TabIndex = 44;
            this.ucProductionTableWidth.TextBoxSize = 182;
            this.ucProductionTableWidth.VisibleTextBox = false;
            // 
            // cbTurnedElement
            // 
            this.cbTurnedElement.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbTurnedElement.Location = new System.Drawing.Point(12, 29);
            this.cbTurnedElement.Name = "cbTurnedElement";
            this.cbTurnedElement.Size = new System.Drawing.Size(211, 17);
            this.cbTurnedElement.TabIndex = 2;
            this.cbTurnedElement.Text = "cbTurnedElement";
            this.cbTurnedElement.UseVisualStyleBackColor = true;
            // 
            // CNCSettingsForm
            // 
            this.AcceptButton = this.cmdCamGenerate;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(500, 309);
            this.Controls.Add(this.itTabControl1);
            this.Controls.Add(this.linkLabelHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdCamGenerate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CNCSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "CAM Export";
            this.Load += new System.EventHandler(this.EventHandlerFunc_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CNCSettingsForm_HelpRequested);
            this.itTabControl1.ResumeLayout(false);
            this.tpCAMFormats.ResumeLayout(false);
            this.grpCamExportType.ResumeLayout(false);
            this.grpCamExportType.PerformLayout();
            this.grpCamExportSettings.ResumeLayout(false);
            this.tpElementProperties.ResumeLayout(false);
            this.grpElementPropertiesDoubleWall.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion
}
