/*
 * Holds CNC output settings: a path box, a browse button and option checkboxes, all internal so
 * other code in the assembly can read and set them. The browse button picks nothing itself; its
 * click is passed on through SelectPath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.CNC
{
    public class UserControlConfigurationCNC : UserControl
    {
        private IContainer components;
        private Label lblCamOutputPath;
        private Button cmdCamSelectOutputFolder;
        internal TextBox textBoxPath;
        internal CheckBox chkCamMultipleElementsInOneFile;
        internal CheckBox checkBoxCNConShopDWG;
        internal CheckBox chkCamOverwriteWithoutPrompting;
        internal CheckBox chkCamOneFolderPerElementType;
        internal CheckBox chkGenCamOnly;

        public UserControlConfigurationCNC()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the child controls already exist when this control
            // is passed in.
            Localisation.Localise(this);
        }

        public event EventHandler SelectPath;

        private void buttonPath_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is attached.
            SelectPath?.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCamOutputPath = new Label();
            this.textBoxPath = new TextBox();
            this.cmdCamSelectOutputFolder = new Button();
            this.chkCamMultipleElementsInOneFile = new CheckBox();
            this.checkBoxCNConShopDWG = new CheckBox();
            this.chkCamOverwriteWithoutPrompting = new CheckBox();
            this.chkCamOneFolderPerElementType = new CheckBox();
            this.chkGenCamOnly = new CheckBox();
            this.SuspendLayout();
            // 
            // lblCamOutputPath
            // 
            this.lblCamOutputPath.AutoSize = true;
            this.lblCamOutputPath.Location = new Point(1, 10);
            this.lblCamOutputPath.Name = "lblCamOutputPath";
            this.lblCamOutputPath.Size = new Size(63, 13);
            this.lblCamOutputPath.TabIndex = 0;
            this.lblCamOutputPath.Text = "Output path";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.textBoxPath.Location = new Point(141, 7);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new Size(247, 20);
            this.textBoxPath.TabIndex = 1;
            // 
            // cmdCamSelectOutputFolder
            // 
            this.cmdCamSelectOutputFolder.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.cmdCamSelectOutputFolder.Location = new Point(393, 6);
            this.cmdCamSelectOutputFolder.Name = "cmdCamSelectOutputFolder";
            this.cmdCamSelectOutputFolder.Size = new Size(29, 22);
            this.cmdCamSelectOutputFolder.TabIndex = 2;
            this.cmdCamSelectOutputFolder.Text = "...";
            this.cmdCamSelectOutputFolder.TextAlign = ContentAlignment.TopCenter;
            this.cmdCamSelectOutputFolder.UseVisualStyleBackColor = true;
            this.cmdCamSelectOutputFolder.Click += new EventHandler(this.buttonPath_Click);
            // 
            // chkCamMultipleElementsInOneFile
            // 
            this.chkCamMultipleElementsInOneFile.Location = new Point(4, 31);
            this.chkCamMultipleElementsInOneFile.Name = "chkCamMultipleElementsInOneFile";
            this.chkCamMultipleElementsInOneFile.Size = new Size(400, 24);
            this.chkCamMultipleElementsInOneFile.TabIndex = 3;
            this.chkCamMultipleElementsInOneFile.Text = "Multiple precast elements in one file";
            this.chkCamMultipleElementsInOneFile.UseVisualStyleBackColor = true;
            // 
            // checkBoxCNConShopDWG
            // 
            this.checkBoxCNConShopDWG.Location = new Point(151, 39);
            this.checkBoxCNConShopDWG.Name = "checkBoxCNConShopDWG";
            this.checkBoxCNConShopDWG.Size = new Size(270, 24);
            this.checkBoxCNConShopDWG.TabIndex = 6;
            this.checkBoxCNConShopDWG.Text = "Generate CNC file along with shop drawing";
            this.checkBoxCNConShopDWG.UseVisualStyleBackColor = true;
            this.checkBoxCNConShopDWG.Visible = false;
            // 
            // chkCamOverwriteWithoutPrompting
            // 
            this.chkCamOverwriteWithoutPrompting.Location = new Point(4, 72);
            this.chkCamOverwriteWithoutPrompting.Name = "chkCamOverwriteWithoutPrompting";
            this.chkCamOverwriteWithoutPrompting.Size = new Size(400, 24);
            this.chkCamOverwriteWithoutPrompting.TabIndex = 5;
            this.chkCamOverwriteWithoutPrompting.Text = "Overwrite files without prompting";
            this.chkCamOverwriteWithoutPrompting.UseVisualStyleBackColor = true;
            // 
            // chkCamOneFolderPerElementType
            // 
            this.chkCamOneFolderPerElementType.Location = new Point(4, 51);
            this.chkCamOneFolderPerElementType.Name = "chkCamOneFolderPerElementType";
            this.chkCamOneFolderPerElementType.Size = new Size(400, 24);
            this.chkCamOneFolderPerElementType.TabIndex = 4;
            this.chkCamOneFolderPerElementType.Text = "Create one subfolder for each element type";
            this.chkCamOneFolderPerElementType.UseVisualStyleBackColor = true;
            // 
            // chkGenCamOnly
            // 
            this.chkGenCamOnly.Location = new Point(4, 93);
            this.chkGenCamOnly.Name = "chkGenCamOnly";
            this.chkGenCamOnly.Size = new Size(400, 24);
            this.chkGenCamOnly.TabIndex = 7;
            this.chkGenCamOnly.Text = "Force GenCam Only";
            this.chkGenCamOnly.UseVisualStyleBackColor = true;
            // 
            // UserControlConfigurationCNC
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.chkCamOneFolderPerElementType);
            this.Controls.Add(this.chkCamOverwriteWithoutPrompting);
            this.Controls.Add(this.chkCamMultipleElementsInOneFile);
            this.Controls.Add(this.cmdCamSelectOutputFolder);
            this.Controls.Add(this.lblCamOutputPath);
            this.Controls.Add(this.checkBoxCNConShopDWG);
            this.Controls.Add(this.chkGenCamOnly);
            this.Name = "UserControlConfigurationCNC";
            this.Size = new Size(424, 125);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
