using System.Collections.Generic;
using System.Linq;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.FileIO;
using Autodesk.Revit.DB;

namespace Autodesk.Precast.UI.General
{
    public sealed class ItDlgSelectFamilyType : System.Windows.Forms.Form
    {
        
        private ItDlgSelectFamilyType()
        {
            mOrigCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            mOrigUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            var dotSeparatorCulture = new System.Globalization.CultureInfo(ItGlobals.getLocal());
            System.Threading.Thread.CurrentThread.CurrentCulture = dotSeparatorCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = dotSeparatorCulture;

            InitializeComponent();

            JalranixLocalisation.Localisation.Localise(this);

            m_FamiliesList.Clear();
            m_FamiliesList = RevitFamilies.SynchroniseContent(FamiliesProvider.GetFamiliesPath(FamilyGroup.Generic));
        }

        public ItDlgSelectFamilyType(Document document, ProductType productType, FamilyGroup familyGroup, string keyName, Category category, FamilyHostingBehavior[] allowedHostingBehaviours = null)
            : this()
        {
            m_document = document;
            m_productType = productType;
            m_familyGroup = familyGroup;
            m_sKeyName = keyName;
            m_category = category;
            m_allowedHostingBehaviours = allowedHostingBehaviours ?? new[] { FamilyHostingBehavior.None, FamilyHostingBehavior.Ceiling, FamilyHostingBehavior.Floor, FamilyHostingBehavior.Roof, FamilyHostingBehavior.Wall, FamilyHostingBehavior.Face };
            m_sFolder = FamiliesProvider.GetFamiliesPath(m_familyGroup);
            readLastUsedData();
            initComboBoxWithFamilies();
            setIndexSelectedForFamily();
            initComboBoxWithFamilyTypesAndFillTxtBox();
            setIndexSelectedForFamilyType();
        }
        public bool mBInvalidHostBehavior
        {
            get
            {
                return m_bInvalidHostBehavior;
            }
        }
        private void cmbFamily_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bIgnoreIndexChanged)
                return;

            var selectedFamily = cboFamily.SelectedItem;
            if (selectedFamily == null)
                return;

            if (selectedFamily.ToString().Equals(_lclManualSelection))
                return;

            cboFamily.Items.Remove(_lclManualSelection);

            if (cboFamily.SelectedIndex == -1)
            {
                setFamilyTypesCombobox(new List<string>()
                    {
                        _lclSelectFamilyFirst
                    }
                );
                return;
            }

            m_bManualFile = false;
            var familyName = selectedFamily.ToString();
            var listFamilyTypes = getFamilyTypes(familyName);
            if (listFamilyTypes != null)
            {
                setFamilyTypesCombobox(listFamilyTypes);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(_lclErrorFamilyNotFound);
                setFamilyTypesCombobox(
                    new List<string>()
                        {
                            _lclNoSelection
                        }
                );
            }

            var newFileNameCandidate = System.IO.Path.Combine(m_sFolder, familyName + FamiliesProvider.RevitFamilyExtension);
            txtFileName.Text = newFileNameCandidate;
        }

        private void btnOpenFamily_Click(object sender, System.EventArgs e)
        {
            var fileName = txtFileName.Text;
            var fileDirectory = System.IO.Path.GetDirectoryName(fileName);
            var dialogFileName = FamiliesProvider.GetFamilyFileOpenDialog(fileDirectory, true);

            var result = dialogFileName.ShowDialog();
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            var filename = dialogFileName.FileName;

            if (FamiliesProvider.CheckFamilyFileName(filename) == false)
            {
                System.Windows.Forms.MessageBox.Show(_lclErrorFileFamilyIO, _lclError);
                return;
            }
            
            var directory = System.IO.Path.GetDirectoryName(filename);
            m_sLastUsedDirectory = directory;
            setSelectedFile(filename);
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            saveLastUsedData();
        }

        private void initComboBoxWithFamilies()
        {
            if (System.IO.Directory.Exists(m_sFolder))
            {
                m_familyNames = FamiliesProvider.GetFamilyNames(m_productType, m_familyGroup, out string defaultFamily, false);
            }

            if (m_familyNames.none())
            {
                cboFamily.Items.Clear();
                cboFamily.Enabled = false;
                var noFamily = _lclNoFamiliesFound;
                cboFamily.Items.Add(noFamily);
                System.Windows.Forms.MessageBox.Show(noFamily + " - " + m_sFolder);
                return;
            }

            cboFamily.Items.Clear();
            cboFamily.Items.AddRange(m_familyNames.ToArray());

            if (m_bManualFile)
            {
                if (!cboFamily.Items.Contains(_lclManualSelection))
                    cboFamily.Items.Add(_lclManualSelection);
            }
        }

        private void initComboBoxWithFamilyTypesAndFillTxtBox()
        {
            if (cboFamily.SelectedItem != null)
            {
                if (m_bManualFile)
                {
                    var fileName = System.IO.Path.Combine(m_sLastUsedDirectory, m_sLastUsedFamilyName + FamiliesProvider.RevitFamilyExtension);
                    if (System.IO.File.Exists(fileName) == false)
                        return;

                    var listFamilyTypes = getFamilyTypesFromFile(fileName);
                    if (listFamilyTypes.none())
                    {
                        return;
                    }

                    txtFileName.Text = fileName;
                    setFamilyTypesCombobox(listFamilyTypes);
                    return;
                }

                {
                    string family = cboFamily.SelectedItem.ToString();
                    var listFamilyTypes = getFamilyTypes(family);
                    if (listFamilyTypes != null)
                    {
                        setFamilyTypesCombobox(listFamilyTypes);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(_lclErrorFamilyNotFound);
                        setFamilyTypesCombobox(
                            new List<string>()
                                {
                                    _lclNoSelection
                                }
                        );
                    }

                    txtFileName.Text = m_sFolder + family + FamiliesProvider.RevitFamilyExtension;
                }
            }
        }

        private void setIndexSelectedForFamily()
        {
            m_bIgnoreIndexChanged = true;
            if (string.IsNullOrWhiteSpace(m_sLastUsedFamilyName))
            {
                cboFamily.SelectedIndex = m_familyNames.Any() ? 0 : -1;
                m_bIgnoreIndexChanged = false;
                return;
            }

            if (m_bManualFile)
            {
                cboFamily.SelectedItem = _lclManualSelection;
            }
            else
            {
                if (cboFamily.Items.Count > 0)
                {
                    cboFamily.SelectedIndex = 0;
                    var index = cboFamily.Items.IndexOf(m_sLastUsedFamilyName);
                    if (index > -1)
                        cboFamily.SelectedIndex = index;
                }
            }
            m_bIgnoreIndexChanged = false;
        }

        private void setIndexSelectedForFamilyType()
        {
            m_bIgnoreIndexChanged = true;
            if (!string.IsNullOrWhiteSpace(m_sLastUsedFamilyType))
            {
                if (cboFamilyType.Items.Count > 0)
                {
                    var index = cboFamilyType.Items.IndexOf(m_sLastUsedFamilyType);
                    if (index > -1)
                        cboFamilyType.SelectedIndex = index;
                }
            }
            m_bIgnoreIndexChanged = false;
        }

        private void setSelectedFile(string filename)
        {
            if (System.IO.File.Exists(filename) == false)
                return;

            List<string> listFamilyTypes = getFamilyTypesFromFile(filename);
            if (listFamilyTypes.none())
            {
                return;
            }

            m_bManualFile = true;
            txtFileName.Text = filename;
            setFamilyTypesCombobox(listFamilyTypes);

            if (cboFamily.Items.Contains(_lclManualSelection) == false)
                cboFamily.Items.Add(_lclManualSelection);
            
            m_bIgnoreIndexChanged = true;
            cboFamily.SelectedItem = _lclManualSelection;
            m_bIgnoreIndexChanged = false;
        }

        private void setFamilyTypesCombobox(List<string> list)
        {
            cboFamilyType.Items.Clear();
            cboFamilyType.Items.AddRange(list.ToArray());
            cboFamilyType.SelectedIndex = list.Any() ? 0 : -1;
        }

        private List<string> getFamilyTypes(string sFamilyName)
        {
            var familyTypes = new List<string>();
            var hostBehavior = FamilyHostingBehavior.None;
            if (string.IsNullOrWhiteSpace(sFamilyName) || sFamilyName == _lclNoSelection)
            {
                System.Windows.Forms.MessageBox.Show(_lclErrorNoFamilySelected);
                return new List<string>() { _lclNoSelection };
            }

            string locationOfFamily = null;
            familyTypes = FamiliesProvider.GetFamilyTypes(m_document, m_FamiliesList, sFamilyName, FamilyGroup.Generic, out hostBehavior, out locationOfFamily);
            if (familyTypes == null)
            {
                System.Windows.Forms.MessageBox.Show(_lclErrorFamilyNotFound);
                return new List<string>() { _lclNoSelection };
            }
            m_bInvalidHostBehavior = false;

            if (m_allowedHostingBehaviours.Contains(hostBehavior) == false)
            {
                string strHostingBehaviours = string.Empty;
                foreach (var behaviour in m_allowedHostingBehaviours)
                {
                    if(!string.IsNullOrEmpty(strHostingBehaviours))
                        strHostingBehaviours += ", ";
                    strHostingBehaviours += JalranixLocalisation.Localisation.Localise(behaviour.ToString());
                }
                 System.Windows.Forms.MessageBox.Show(JalranixLocalisation.Localisation.LocaliseFormat(_lclErrorInvalidBehavior, hostBehavior.ToString(), strHostingBehaviours));
                 m_bInvalidHostBehavior = true;

                 return new List<string>() { _lclNoSelection };
            }
            return familyTypes;
        }

        private List<string> getFamilyTypesFromFile(string sFileName)
        {
            var familyTypes = new List<string>(); //empty array
            var hostBehavior = FamilyHostingBehavior.None;

            var fi = new System.IO.FileInfo(sFileName);
            if (fi.Exists == false)
                return familyTypes;

            string filename = System.IO.Path.GetFileNameWithoutExtension(sFileName);
            string locationOfFamily = null;
            familyTypes = FamiliesProvider.GetFamilyTypes(m_document, m_FamiliesList, filename, FamilyGroup.Generic, out hostBehavior, out locationOfFamily);
            
            if (familyTypes.none())
            {
                System.Windows.Forms.MessageBox.Show(_lclErrorFileFamilyIO);
                return new List<string>()
                    {
                        _lclErrorFileFamilyIO
                    };
            }
            m_bInvalidHostBehavior = false;


            if (m_allowedHostingBehaviours.Contains(hostBehavior) == false)
            {
                string strHostingBehaviours = string.Empty;
                foreach (var behaviour in m_allowedHostingBehaviours)
                {
                    if (!string.IsNullOrEmpty(strHostingBehaviours))
                        strHostingBehaviours += ", ";
                    strHostingBehaviours += JalranixLocalisation.Localisation.Localise(behaviour.ToString());
                }
                System.Windows.Forms.MessageBox.Show(JalranixLocalisation.Localisation.LocaliseFormat(_lclErrorInvalidBehavior, hostBehavior.ToString(), strHostingBehaviours));
                m_bInvalidHostBehavior = true;
                return new List<string>() { _lclNoSelection };
            }
            
            return familyTypes;
        }

        public FamilySymbol getSelectedFamilySymbol()
        {
            if (string.IsNullOrWhiteSpace(cboFamily.Text))
                return null;
            using (ItTransaction transaction = ItTransactionManager.Instance.start(m_document, _lclTransaction, null))
            {
                var family = getFamilyName();
                var typeName = cboFamilyType.Text;
                FamilySymbol familySymbol;
                var fileDirectory = System.IO.Path.GetDirectoryName(txtFileName.Text);
                familySymbol = m_document.getSymbol(family, typeName, fileDirectory, LoadBehaviour.ReloadAndActivate, m_category, CategoryBehaviour.ConsiderCategory);
                if (familySymbol != null)
                {
                    transaction.commit();
                }
                else
                {
                    transaction.rollback(strErrorAtLoading + txtFileName.Text + " / " + cboFamilyType.Text);
                    
                }
                return familySymbol;
            }
        }

        public string getFamilyName()
        {
            string sFamilyName = cboFamily.Text;
            if (m_bManualFile)
            {
                sFamilyName = txtFileName.Text;
                sFamilyName = System.IO.Path.GetFileName(sFamilyName);
                sFamilyName = System.IO.Path.GetFileNameWithoutExtension(sFamilyName);
            }

            return sFamilyName;
        }

        private void saveLastUsedData()
        {
            var recentlyUsed = ItRecentlyUsed.getRecentlyUsedData();
            var dictLocal = recentlyUsed.getLiveDict(m_sKeyName);
            dictLocal[keyManualFile] = m_bManualFile.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string sKey = string.Empty;
            dictLocal.TryGetValue(keyLastUsedDirectory, out sKey);
            if (m_bManualFile)
            {
                var sFilename = txtFileName.Text;
                var s = System.IO.Path.GetDirectoryName(sFilename);
                sKey = s;
            }
            dictLocal[keyLastUsedDirectory] = sKey;
            dictLocal[keyLastUsedFamilyName] = System.IO.Path.GetFileNameWithoutExtension(txtFileName.Text);
            dictLocal[keyLastUsedFamilyType] = cboFamilyType.Text;
            recentlyUsed.saveRecentlyUsedData();
        }

        private void readLastUsedData()
        {
            var recentlyUsed = ItRecentlyUsed.getRecentlyUsedData();
            var dictLocal = recentlyUsed.getLiveDict(m_sKeyName);
            string sKey;
            if (dictLocal.TryGetValue(keyManualFile, out sKey) == false)
                sKey = strFalse;
            m_bManualFile = sKey == true.ToString(System.Globalization.CultureInfo.InvariantCulture);
            
            dictLocal.TryGetValue(keyLastUsedDirectory, out m_sLastUsedDirectory );
            if (string.IsNullOrEmpty(m_sLastUsedDirectory))
                m_sLastUsedDirectory = m_sFolder;

            if (!dictLocal.TryGetValue(keyLastUsedFamilyName, out m_sLastUsedFamilyName))
                m_sLastUsedFamilyName = string.Empty;
            if (!dictLocal.TryGetValue(keyLastUsedFamilyType, out m_sLastUsedFamilyType))
                m_sLastUsedFamilyType = string.Empty;
        }

        private void ItDlgSelectFamilyType_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = mOrigCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = mOrigUICulture;
        }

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
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cboFamily = new System.Windows.Forms.ComboBox();
            this.lblDlgSelectFamilyTypeFamily = new System.Windows.Forms.Label();
            this.lblDlgSelectFamilyTypeFamilyType = new System.Windows.Forms.Label();
            this.cboFamilyType = new System.Windows.Forms.ComboBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.cmdOpenFamily = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(216, 95);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(85, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(307, 95);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(85, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cboFamily
            // 
            this.cboFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFamily.FormattingEnabled = true;
            this.cboFamily.Location = new System.Drawing.Point(171, 8);
            this.cboFamily.Name = "cboFamily";
            this.cboFamily.Size = new System.Drawing.Size(221, 21);
            this.cboFamily.TabIndex = 2;
            this.cboFamily.SelectedIndexChanged += new System.EventHandler(this.cmbFamily_SelectedIndexChanged);
            // 
            // lblDlgSelectFamilyTypeFamily
            // 
            this.lblDlgSelectFamilyTypeFamily.AutoSize = true;
            this.lblDlgSelectFamilyTypeFamily.Location = new System.Drawing.Point(12, 11);
            this.lblDlgSelectFamilyTypeFamily.Name = "lblDlgSelectFamilyTypeFamily";
            this.lblDlgSelectFamilyTypeFamily.Size = new System.Drawing.Size(36, 13);
            this.lblDlgSelectFamilyTypeFamily.TabIndex = 3;
            this.lblDlgSelectFamilyTypeFamily.Text = "Family";
            // 
            // lblDlgSelectFamilyTypeFamilyType
            // 
            this.lblDlgSelectFamilyTypeFamilyType.AutoSize = true;
            this.lblDlgSelectFamilyTypeFamilyType.Location = new System.Drawing.Point(12, 38);
            this.lblDlgSelectFamilyTypeFamilyType.Name = "lblDlgSelectFamilyTypeFamilyType";
            this.lblDlgSelectFamilyTypeFamilyType.Size = new System.Drawing.Size(59, 13);
            this.lblDlgSelectFamilyTypeFamilyType.TabIndex = 4;
            this.lblDlgSelectFamilyTypeFamilyType.Text = "Family type";
            // 
            // cboFamilyType
            // 
            this.cboFamilyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFamilyType.FormattingEnabled = true;
            this.cboFamilyType.Location = new System.Drawing.Point(171, 35);
            this.cboFamilyType.Name = "cboFamilyType";
            this.cboFamilyType.Size = new System.Drawing.Size(221, 21);
            this.cboFamilyType.TabIndex = 5;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(171, 64);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(193, 20);
            this.txtFileName.TabIndex = 6;
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Location = new System.Drawing.Point(12, 67);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(49, 13);
            this.lblFilename.TabIndex = 7;
            this.lblFilename.Text = "Filename";
            // 
            // cmdOpenFamily
            // 
            this.cmdOpenFamily.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdOpenFamily.Location = new System.Drawing.Point(366, 62);
            this.cmdOpenFamily.Name = "cmdOpenFamily";
            this.cmdOpenFamily.Size = new System.Drawing.Size(26, 23);
            this.cmdOpenFamily.TabIndex = 8;
            this.cmdOpenFamily.Text = "...";
            this.cmdOpenFamily.UseVisualStyleBackColor = true;
            this.cmdOpenFamily.Click += new System.EventHandler(this.btnOpenFamily_Click);
            // 
            // ItDlgSelectFamilyType
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(404, 130);
            this.Controls.Add(this.cmdOpenFamily);
            this.Controls.Add(this.lblFilename);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.cboFamilyType);
            this.Controls.Add(this.lblDlgSelectFamilyTypeFamilyType);
            this.Controls.Add(this.lblDlgSelectFamilyTypeFamily);
            this.Controls.Add(this.cboFamily);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItDlgSelectFamilyType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Family Type";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItDlgSelectFamilyType_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        const string keyManualFile = "ManualFile";
        const string keyLastUsedDirectory = "LastUsedDirectory";
        const string keyLastUsedFamilyName = "LastUsedFamilyName";
        const string keyLastUsedFamilyType = "LastUsedFamilyType";

        private readonly Document m_document;
        private readonly ProductType m_productType;
        private readonly FamilyGroup m_familyGroup;
        private readonly string m_sKeyName;
        private Autodesk.Revit.DB.Category m_category;
        private readonly FamilyHostingBehavior[] m_allowedHostingBehaviours;
        private readonly string m_sFolder;
        private string m_sLastUsedDirectory;
        private string m_sLastUsedFamilyName;
        private string m_sLastUsedFamilyType;
        private bool m_bIgnoreIndexChanged;
        private bool m_bManualFile;
        private bool m_bInvalidHostBehavior;
        private readonly System.Globalization.CultureInfo mOrigCulture;
        private readonly System.Globalization.CultureInfo mOrigUICulture;
        private List<string> m_familyNames = new List<string>();
        private static List<RevitFamily> m_FamiliesList = new List<RevitFamily>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.ComboBox cboFamily;
        private System.Windows.Forms.Label lblDlgSelectFamilyTypeFamily;
        private System.Windows.Forms.Label lblDlgSelectFamilyTypeFamilyType;
        private System.Windows.Forms.ComboBox cboFamilyType;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Button cmdOpenFamily;

        private readonly string _lclTransaction = JalranixLocalisation.Localisation.Localise("transactionNameLoadFamily");
        private readonly string _lclErrorInvalidBehavior = JalranixLocalisation.Localisation.Localise("errorMessageInvalidBehavior");
        private readonly string _lclErrorFileFamilyIO = JalranixLocalisation.Localisation.Localise("errorMessageFileNotFoundOrNotAFamilyFile");
        private readonly string _lclError = JalranixLocalisation.Localisation.Localise("error");
        private readonly string _lclNoFamiliesFound = JalranixLocalisation.Localisation.Localise("noFamiliesFound");
        private readonly string _lclErrorFamilyNotFound = JalranixLocalisation.Localisation.Localise("errorMessageResultFamilyFileNotFoundError");
        private readonly string _lclErrorNoFamilySelected = JalranixLocalisation.Localisation.Localise("errorMessageNoFamilySelected");
        private readonly string _lclSelectFamilyFirst = JalranixLocalisation.Localisation.Localise("selectFamilyFirst");
        private readonly string _lclManualSelection = JalranixLocalisation.Localisation.Localise("manualSelection");
        private readonly string _lclNoSelection = JalranixLocalisation.Localisation.Localise("cfgNoSelection");

        private const string strErrorAtLoading = "An error occurred while loading the Family: ";
        private const string strFalse = "false";

     }
}
