using Jalranix.ZALRERIO.ComboEnumeration;
using System;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
namespace Jalranix.ZALRERIO
{
  using JalranixLocalisation;

  partial class ItDlgPositioning
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItDlgPositioning));
      this.cboElementType = new System.Windows.Forms.ComboBox();
      this.lblElementType = new System.Windows.Forms.Label();
      this.lblPT = new System.Windows.Forms.Label();
      this.lblMaxUsedNo = new System.Windows.Forms.Label();
      this.txtMaxPosNo = new System.Windows.Forms.TextBox();
      this.txtPosNo = new System.Windows.Forms.TextBox();
      this.lblStartPosNo = new System.Windows.Forms.Label();
      this.cboLevel = new System.Windows.Forms.ComboBox();
      this.chkShift = new System.Windows.Forms.CheckBox();
      this.cmdStart = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // cboElementType
      // 
      this.cboElementType.FormattingEnabled = true;
      resources.ApplyResources(this.cboElementType, "cboElementType");
      this.cboElementType.Name = "cboElementType";
      // 
      // lblElementType
      // 
      resources.ApplyResources(this.lblElementType, "lblElementType");
      this.lblElementType.Name = "lblElementType";
      // 
      // lblPT
      // 
      resources.ApplyResources(this.lblPT, "lblPT");
      this.lblPT.ForeColor = System.Drawing.Color.DarkGray;
      this.lblPT.Name = "lblPT";
      // 
      // lblMaxUsedNo
      // 
      resources.ApplyResources(this.lblMaxUsedNo, "lblMaxUsedNo");
      this.lblMaxUsedNo.Name = "lblMaxUsedNo";
      // 
      // txtMaxPosNo
      // 
      this.txtMaxPosNo.BackColor = System.Drawing.Color.LightGray;
      resources.ApplyResources(this.txtMaxPosNo, "txtMaxPosNo");
      this.txtMaxPosNo.Name = "txtMaxPosNo";
      this.txtMaxPosNo.ReadOnly = true;
      // 
      // txtPosNo
      // 
      resources.ApplyResources(this.txtPosNo, "txtPosNo");
      this.txtPosNo.Name = "txtPosNo";
      this.txtPosNo.Tag = "0";
      this.txtPosNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPosNo_KeyPress);
      // 
      // lblStartPosNo
      // 
      resources.ApplyResources(this.lblStartPosNo, "lblStartPosNo");
      this.lblStartPosNo.Name = "lblStartPosNo";
      // 
      // cboLevel
      // 
      this.cboLevel.FormattingEnabled = true;
      resources.ApplyResources(this.cboLevel, "cboLevel");
      this.cboLevel.Name = "cboLevel";
      this.cboLevel.SelectedIndexChanged += new System.EventHandler(this.cboLevel_SelectedIndexChanged);
      // 
      // chkShift
      // 
      resources.ApplyResources(this.chkShift, "chkShift");
      this.chkShift.Checked = true;
      this.chkShift.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkShift.Name = "chkShift";
      this.chkShift.UseVisualStyleBackColor = true;
      // 
      // cmdStart
      // 
      this.cmdStart.DialogResult = System.Windows.Forms.DialogResult.Yes;
      resources.ApplyResources(this.cmdStart, "cmdStart");
      this.cmdStart.Name = "cmdStart";
      this.cmdStart.UseVisualStyleBackColor = true;
      this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.cmdCancel, "cmdCancel");
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      // 
      // dlgPositioning
      // 
      this.AcceptButton = this.cmdStart;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cmdCancel;
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdStart);
      this.Controls.Add(this.cboLevel);
      this.Controls.Add(this.txtPosNo);
      this.Controls.Add(this.lblStartPosNo);
      this.Controls.Add(this.txtMaxPosNo);
      this.Controls.Add(this.lblMaxUsedNo);
      this.Controls.Add(this.lblPT);
      this.Controls.Add(this.lblElementType);
      this.Controls.Add(this.cboElementType);
      this.Controls.Add(this.chkShift);
      this.Name = "dlgPositioning";
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.ItDlgPositioning_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.ComboBox cboElementType;
    private System.Windows.Forms.Label lblElementType;
    private System.Windows.Forms.Label lblPT;
    private System.Windows.Forms.Label lblMaxUsedNo;
    private System.Windows.Forms.TextBox txtMaxPosNo;
    private System.Windows.Forms.TextBox txtPosNo;
    private System.Windows.Forms.Label lblStartPosNo;
    private System.Windows.Forms.ComboBox cboLevel;
    private System.Windows.Forms.CheckBox chkShift;
    private System.Windows.Forms.Button cmdStart;
    private System.Windows.Forms.Button cmdCancel;
  }
}
