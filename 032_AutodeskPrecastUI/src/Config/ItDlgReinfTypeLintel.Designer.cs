namespace Autodesk.Precast.UI.Config
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class ItDlgReinfTypeLintel
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItDlgReinfTypeLintel));
            this.groupBoxRectStirrup = new System.Windows.Forms.GroupBox();
            this.picStirrups = new System.Windows.Forms.PictureBox();
            this.groupBoxShapeParameters = new System.Windows.Forms.GroupBox();
            this.cboShapeParam4 = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cboShapeParam3 = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cboShapeParam2 = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cboShapeParam1 = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.lblFourthSegment = new System.Windows.Forms.Label();
            this.lblThirdSegment = new System.Windows.Forms.Label();
            this.lblSecondSegment = new System.Windows.Forms.Label();
            this.lblFirstSegment = new System.Windows.Forms.Label();
            this.cboRebarShape = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.lblRebarTypeStirrup = new System.Windows.Forms.Label();
            this.lblRebarShape = new System.Windows.Forms.Label();
            this.cboRebarTypeStirrup = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.itUserControlDistanceStirrups = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.groupBoxLintelDimensions = new System.Windows.Forms.GroupBox();
            this.itUserControlLintelHeight = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlSupport = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.chkToTopEdgeWall = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxRebarBottom = new System.Windows.Forms.GroupBox();
            this.picIronBottom = new System.Windows.Forms.PictureBox();
            this.lblRebarTypeBottom = new System.Windows.Forms.Label();
            this.cboRebarTypeBottom = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.itUserControlNumberIronBottom = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlIronExcessBottom = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.groupBoxRebarTop = new System.Windows.Forms.GroupBox();
            this.picIronTop = new System.Windows.Forms.PictureBox();
            this.lblRebarTypeTop = new System.Windows.Forms.Label();
            this.cboRebarTypeTop = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.itUserControlNumberIronTop = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlIronExcessTop = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxRectStirrup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStirrups)).BeginInit();
            this.groupBoxShapeParameters.SuspendLayout();
            this.groupBoxLintelDimensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxRebarBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIronBottom)).BeginInit();
            this.groupBoxRebarTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIronTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxRectStirrup
            // 
            this.groupBoxRectStirrup.Controls.Add(this.picStirrups);
            this.groupBoxRectStirrup.Controls.Add(this.groupBoxShapeParameters);
            this.groupBoxRectStirrup.Controls.Add(this.cboRebarShape);
            this.groupBoxRectStirrup.Controls.Add(this.lblRebarTypeStirrup);
            this.groupBoxRectStirrup.Controls.Add(this.lblRebarShape);
            this.groupBoxRectStirrup.Controls.Add(this.cboRebarTypeStirrup);
            this.groupBoxRectStirrup.Controls.Add(this.itUserControlDistanceStirrups);
            resources.ApplyResources(this.groupBoxRectStirrup, "groupBoxRectStirrup");
            this.groupBoxRectStirrup.Name = "groupBoxRectStirrup";
            this.groupBoxRectStirrup.TabStop = false;
            // 
            // picStirrups
            // 
            this.picStirrups.Image = global::Autodesk.Precast.UI.Resources.ResGui.LintelStirrups;
            resources.ApplyResources(this.picStirrups, "picStirrups");
            this.picStirrups.Name = "picStirrups";
            this.picStirrups.TabStop = false;
            // 
            // groupBoxShapeParameters
            // 
            this.groupBoxShapeParameters.Controls.Add(this.lblFourthSegment);
            this.groupBoxShapeParameters.Controls.Add(this.lblThirdSegment);
            this.groupBoxShapeParameters.Controls.Add(this.lblSecondSegment);
            this.groupBoxShapeParameters.Controls.Add(this.lblFirstSegment);
            this.groupBoxShapeParameters.Controls.Add(this.cboShapeParam4);
            this.groupBoxShapeParameters.Controls.Add(this.cboShapeParam3);
            this.groupBoxShapeParameters.Controls.Add(this.cboShapeParam2);
            this.groupBoxShapeParameters.Controls.Add(this.cboShapeParam1);
            resources.ApplyResources(this.groupBoxShapeParameters, "groupBoxShapeParameters");
            this.groupBoxShapeParameters.Name = "groupBoxShapeParameters";
            this.groupBoxShapeParameters.TabStop = false;
            // 
            // cboShapeParam4
            // 
            this.cboShapeParam4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShapeParam4.FormattingEnabled = true;
            resources.ApplyResources(this.cboShapeParam4, "cboShapeParam4");
            this.cboShapeParam4.Name = "cboShapeParam4";
            // 
            // cboShapeParam3
            // 
            this.cboShapeParam3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShapeParam3.FormattingEnabled = true;
            resources.ApplyResources(this.cboShapeParam3, "cboShapeParam3");
            this.cboShapeParam3.Name = "cboShapeParam3";
            // 
            // cboShapeParam2
            // 
            this.cboShapeParam2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShapeParam2.FormattingEnabled = true;
            resources.ApplyResources(this.cboShapeParam2, "cboShapeParam2");
            this.cboShapeParam2.Name = "cboShapeParam2";
            // 
            // cboShapeParam1
            // 
            this.cboShapeParam1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShapeParam1.FormattingEnabled = true;
            resources.ApplyResources(this.cboShapeParam1, "cboShapeParam1");
            this.cboShapeParam1.Name = "cboShapeParam1";
            // 
            // lblFourthSegment
            // 
            resources.ApplyResources(this.lblFourthSegment, "lblFourthSegment");
            this.lblFourthSegment.Name = "lblFourthSegment";
            // 
            // lblThirdSegment
            // 
            resources.ApplyResources(this.lblThirdSegment, "lblThirdSegment");
            this.lblThirdSegment.Name = "lblThirdSegment";
            // 
            // lblSecondSegment
            // 
            resources.ApplyResources(this.lblSecondSegment, "lblSecondSegment");
            this.lblSecondSegment.Name = "lblSecondSegment";
            // 
            // lblFirstSegment
            // 
            resources.ApplyResources(this.lblFirstSegment, "lblFirstSegment");
            this.lblFirstSegment.Name = "lblFirstSegment";
            // 
            // cboRebarShape
            // 
            this.cboRebarShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRebarShape.FormattingEnabled = true;
            resources.ApplyResources(this.cboRebarShape, "cboRebarShape");
            this.cboRebarShape.Name = "cboRebarShape";
            this.cboRebarShape.SelectedIndexChanged += new System.EventHandler(this.comboBox_Biegeform_SelectedIndexChanged);
            // 
            // lblRebarTypeStirrup
            // 
            resources.ApplyResources(this.lblRebarTypeStirrup, "lblRebarTypeStirrup");
            this.lblRebarTypeStirrup.Name = "lblRebarTypeStirrup";
            // 
            // lblRebarShape
            // 
            resources.ApplyResources(this.lblRebarShape, "lblRebarShape");
            this.lblRebarShape.Name = "lblRebarShape";
            // 
            // cboRebarTypeStirrup
            // 
            this.cboRebarTypeStirrup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRebarTypeStirrup.FormattingEnabled = true;
            resources.ApplyResources(this.cboRebarTypeStirrup, "cboRebarTypeStirrup");
            this.cboRebarTypeStirrup.Name = "cboRebarTypeStirrup";
            // 
            // itUserControlDistanceStirrups
            // 
            resources.ApplyResources(this.itUserControlDistanceStirrups, "itUserControlDistanceStirrups");
            this.itUserControlDistanceStirrups._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlDistanceStirrups.DoubleValue = 0D;
            this.itUserControlDistanceStirrups.EnabledTextBox = true;
            this.itUserControlDistanceStirrups.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlDistanceStirrups.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlDistanceStirrups.IntegerValue = 0;
            this.itUserControlDistanceStirrups.Label = "labelText";
            this.itUserControlDistanceStirrups.Name = "itUserControlDistanceStirrups";
            this.itUserControlDistanceStirrups.NameTextBox = "textBoxToValidate";
            this.itUserControlDistanceStirrups.StringValue = "";
            this.itUserControlDistanceStirrups.VisibleTextBox = true;
            // 
            // groupBoxLintelDimensions
            // 
            this.groupBoxLintelDimensions.Controls.Add(this.itUserControlLintelHeight);
            this.groupBoxLintelDimensions.Controls.Add(this.itUserControlSupport);
            this.groupBoxLintelDimensions.Controls.Add(this.chkToTopEdgeWall);
            resources.ApplyResources(this.groupBoxLintelDimensions, "groupBoxLintelDimensions");
            this.groupBoxLintelDimensions.Name = "groupBoxLintelDimensions";
            this.groupBoxLintelDimensions.TabStop = false;
            // 
            // itUserControlLintelHeight
            // 
            resources.ApplyResources(this.itUserControlLintelHeight, "itUserControlLintelHeight");
            this.itUserControlLintelHeight._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlLintelHeight.DoubleValue = 0D;
            this.itUserControlLintelHeight.EnabledTextBox = true;
            this.itUserControlLintelHeight.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlLintelHeight.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlLintelHeight.IntegerValue = 0;
            this.itUserControlLintelHeight.Label = "labelText";
            this.itUserControlLintelHeight.Name = "itUserControlLintelHeight";
            this.itUserControlLintelHeight.NameTextBox = "textBoxToValidate";
            this.itUserControlLintelHeight.StringValue = "";
            this.itUserControlLintelHeight.VisibleTextBox = true;
            // 
            // itUserControlSupport
            // 
            resources.ApplyResources(this.itUserControlSupport, "itUserControlSupport");
            this.itUserControlSupport._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlSupport.DoubleValue = 0D;
            this.itUserControlSupport.EnabledTextBox = true;
            this.itUserControlSupport.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlSupport.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlSupport.IntegerValue = 0;
            this.itUserControlSupport.Label = "labelText";
            this.itUserControlSupport.Name = "itUserControlSupport";
            this.itUserControlSupport.NameTextBox = "textBoxToValidate";
            this.itUserControlSupport.StringValue = "";
            this.itUserControlSupport.VisibleTextBox = true;
            // 
            // chkToTopEdgeWall
            // 
            resources.ApplyResources(this.chkToTopEdgeWall, "chkToTopEdgeWall");
            this.chkToTopEdgeWall.Name = "chkToTopEdgeWall";
            this.chkToTopEdgeWall.UseVisualStyleBackColor = true;
            this.chkToTopEdgeWall.CheckedChanged += new System.EventHandler(this.checkBox_BisOberkanteWand_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Autodesk.Precast.UI.Resources.ResGui.Lintel;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBoxRebarBottom
            // 
            this.groupBoxRebarBottom.Controls.Add(this.picIronBottom);
            this.groupBoxRebarBottom.Controls.Add(this.lblRebarTypeBottom);
            this.groupBoxRebarBottom.Controls.Add(this.cboRebarTypeBottom);
            this.groupBoxRebarBottom.Controls.Add(this.itUserControlNumberIronBottom);
            this.groupBoxRebarBottom.Controls.Add(this.itUserControlIronExcessBottom);
            resources.ApplyResources(this.groupBoxRebarBottom, "groupBoxRebarBottom");
            this.groupBoxRebarBottom.Name = "groupBoxRebarBottom";
            this.groupBoxRebarBottom.TabStop = false;
            // 
            // picIronBottom
            // 
            this.picIronBottom.Image = global::Autodesk.Precast.UI.Resources.ResGui.LintelBarBottom;
            resources.ApplyResources(this.picIronBottom, "picIronBottom");
            this.picIronBottom.Name = "picIronBottom";
            this.picIronBottom.TabStop = false;
            // 
            // lblRebarTypeBottom
            // 
            resources.ApplyResources(this.lblRebarTypeBottom, "lblRebarTypeBottom");
            this.lblRebarTypeBottom.Name = "lblRebarTypeBottom";
            // 
            // cboRebarTypeBottom
            // 
            this.cboRebarTypeBottom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRebarTypeBottom.FormattingEnabled = true;
            resources.ApplyResources(this.cboRebarTypeBottom, "cboRebarTypeBottom");
            this.cboRebarTypeBottom.Name = "cboRebarTypeBottom";
            // 
            // itUserControlNumberIronBottom
            // 
            resources.ApplyResources(this.itUserControlNumberIronBottom, "itUserControlNumberIronBottom");
            this.itUserControlNumberIronBottom._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlNumberIronBottom.DoubleValue = 0D;
            this.itUserControlNumberIronBottom.EnabledTextBox = true;
            this.itUserControlNumberIronBottom.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlNumberIronBottom.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlNumberIronBottom.IntegerValue = 0;
            this.itUserControlNumberIronBottom.Label = "labelText";
            this.itUserControlNumberIronBottom.Name = "itUserControlNumberIronBottom";
            this.itUserControlNumberIronBottom.NameTextBox = "textBoxToValidate";
            this.itUserControlNumberIronBottom.StringValue = "";
            this.itUserControlNumberIronBottom.VisibleTextBox = true;
            // 
            // itUserControlIronExcessBottom
            // 
            resources.ApplyResources(this.itUserControlIronExcessBottom, "itUserControlIronExcessBottom");
            this.itUserControlIronExcessBottom._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlIronExcessBottom.DoubleValue = 0D;
            this.itUserControlIronExcessBottom.EnabledTextBox = true;
            this.itUserControlIronExcessBottom.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlIronExcessBottom.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlIronExcessBottom.IntegerValue = 0;
            this.itUserControlIronExcessBottom.Label = "labelText";
            this.itUserControlIronExcessBottom.Name = "itUserControlIronExcessBottom";
            this.itUserControlIronExcessBottom.NameTextBox = "textBoxToValidate";
            this.itUserControlIronExcessBottom.StringValue = "";
            this.itUserControlIronExcessBottom.VisibleTextBox = true;
            // 
            // groupBoxRebarTop
            // 
            this.groupBoxRebarTop.Controls.Add(this.picIronTop);
            this.groupBoxRebarTop.Controls.Add(this.lblRebarTypeTop);
            this.groupBoxRebarTop.Controls.Add(this.cboRebarTypeTop);
            this.groupBoxRebarTop.Controls.Add(this.itUserControlNumberIronTop);
            this.groupBoxRebarTop.Controls.Add(this.itUserControlIronExcessTop);
            resources.ApplyResources(this.groupBoxRebarTop, "groupBoxRebarTop");
            this.groupBoxRebarTop.Name = "groupBoxRebarTop";
            this.groupBoxRebarTop.TabStop = false;
            // 
            // picIronTop
            // 
            this.picIronTop.Image = global::Autodesk.Precast.UI.Resources.ResGui.LintelBarTop;
            resources.ApplyResources(this.picIronTop, "picIronTop");
            this.picIronTop.Name = "picIronTop";
            this.picIronTop.TabStop = false;
            // 
            // lblRebarTypeTop
            // 
            resources.ApplyResources(this.lblRebarTypeTop, "lblRebarTypeTop");
            this.lblRebarTypeTop.Name = "lblRebarTypeTop";
            // 
            // cboRebarTypeTop
            // 
            this.cboRebarTypeTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRebarTypeTop.FormattingEnabled = true;
            resources.ApplyResources(this.cboRebarTypeTop, "cboRebarTypeTop");
            this.cboRebarTypeTop.Name = "cboRebarTypeTop";
            // 
            // itUserControlNumberIronTop
            // 
            resources.ApplyResources(this.itUserControlNumberIronTop, "itUserControlNumberIronTop");
            this.itUserControlNumberIronTop._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlNumberIronTop.DoubleValue = 0D;
            this.itUserControlNumberIronTop.EnabledTextBox = true;
            this.itUserControlNumberIronTop.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlNumberIronTop.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlNumberIronTop.IntegerValue = 0;
            this.itUserControlNumberIronTop.Label = "labelText";
            this.itUserControlNumberIronTop.Name = "itUserControlNumberIronTop";
            this.itUserControlNumberIronTop.NameTextBox = "textBoxToValidate";
            this.itUserControlNumberIronTop.StringValue = "";
            this.itUserControlNumberIronTop.VisibleTextBox = true;
            // 
            // itUserControlIronExcessTop
            // 
            resources.ApplyResources(this.itUserControlIronExcessTop, "itUserControlIronExcessTop");
            this.itUserControlIronExcessTop._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.itUserControlIronExcessTop.DoubleValue = 0D;
            this.itUserControlIronExcessTop.EnabledTextBox = true;
            this.itUserControlIronExcessTop.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlIronExcessTop.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlIronExcessTop.IntegerValue = 0;
            this.itUserControlIronExcessTop.Label = "labelText";
            this.itUserControlIronExcessTop.Name = "itUserControlIronExcessTop";
            this.itUserControlIronExcessTop.NameTextBox = "textBoxToValidate";
            this.itUserControlIronExcessTop.StringValue = "";
            this.itUserControlIronExcessTop.VisibleTextBox = true;
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ItDlgReinfTypeLintel
            // 
            this.AcceptButton = this.cmdOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.groupBoxRebarTop);
            this.Controls.Add(this.groupBoxRebarBottom);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxLintelDimensions);
            this.Controls.Add(this.groupBoxRectStirrup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItDlgReinfTypeLintel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ItDlgBewTypSturz_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItDlgReinfTypeLintel_FormClosed);
            this.groupBoxRectStirrup.ResumeLayout(false);
            this.groupBoxRectStirrup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStirrups)).EndInit();
            this.groupBoxShapeParameters.ResumeLayout(false);
            this.groupBoxShapeParameters.PerformLayout();
            this.groupBoxLintelDimensions.ResumeLayout(false);
            this.groupBoxLintelDimensions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxRebarBottom.ResumeLayout(false);
            this.groupBoxRebarBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIronBottom)).EndInit();
            this.groupBoxRebarTop.ResumeLayout(false);
            this.groupBoxRebarTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIronTop)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
