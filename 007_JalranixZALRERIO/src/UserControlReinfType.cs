/*
 * Provides a labelled drop-down of reinforcement type names with an Edit button. Selection changes
 * raise ReinforcementTypeModified and button clicks raise ReinforcementTypeEdited. The list starts
 * with a localised placeholder entry, added at construction and again by initialise, and callers
 * then append the real names. Index, text and the button's enabled state are exposed through
 * properties, so the host form works through this control instead of its child controls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Summary description for UserControlReinfType.
  /// </summary>
  public class UserControlReinfType : System.Windows.Forms.UserControl
  {
    private static readonly string _lclStrReinforcementType = 
      JalranixLocalisation.Localisation.Localise("cmbFloorReinforcementType");

    private System.ComponentModel.IContainer components;
    private Label lblAreaReinfType;
    private ComboBox cboAreaReinforcementType;
    private Button cmdEditAreaReinfType;


    public UserControlReinfType()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Runs after InitializeComponent, since the child controls must exist before they can be
      // localised.
      JalranixLocalisation.Localisation.Localise(this);

      cboAreaReinforcementType.Items.Add(_lclStrReinforcementType);
    }

    private void cboAreaReinforcementTypeSDS_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The check is needed because the event is null when no handler is attached.
      if (ReinforcementTypeModified != null)
        ReinforcementTypeModified(this, new EventArgs());
    }

    private void cmdEditAreaReinfTypeSDS_Click(object sender, EventArgs e)
    {
      if (ReinforcementTypeEdited != null)
        ReinforcementTypeEdited(this, new EventArgs());
    }

    public void AddItemsToReinfTypeCombo(string val)
    {
      cboAreaReinforcementType.Items.Add(val);
    }

    public void initialise()
    {
      // Clearing drops the placeholder too, so it is added back to keep it at index 0.
      cboAreaReinforcementType.Items.Clear();
      cboAreaReinforcementType.Items.Add(_lclStrReinforcementType);
    }

    public int ComboItemsCount()
    {
      return cboAreaReinforcementType.Items.Count;
    }

    public event EventHandler ReinforcementTypeModified;
    public event EventHandler ReinforcementTypeEdited;

    public bool ContainsRecord(string strItem)
    {
      return cboAreaReinforcementType.Items.Contains(strItem);
    }

    public string ComboText(int index)
    {
      // Out-of-range indices, including -1 for no selection, fall back to the placeholder at index
      // 0. For example, with three items, index 5 returns item 0.
      if ((0 > index) || (index >= cboAreaReinforcementType.Items.Count))
        return cboAreaReinforcementType.Items[0].ToString();

      return cboAreaReinforcementType.Items[index].ToString();
    }

    #region User interface

    /// <summary>
    /// Only the Edit button is enabled or disabled; the drop-down stays usable.
    /// </summary>
    public bool Enable
    {
      get
      {
        return cmdEditAreaReinfType.Enabled;
      }
      set
      {
        cmdEditAreaReinfType.Enabled = value;
      }
    }

    public int IndexSelected
    {
      get
      {
        return cboAreaReinforcementType.SelectedIndex;
      }
      set
      {
        cboAreaReinforcementType.SelectedIndex = value;
      }
    }

    public override string Text
    {
      get
      {
        return cboAreaReinforcementType.Text;
      }
      set
      {
        cboAreaReinforcementType.Text = value;
      }
    }

    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      lblAreaReinfType = new Label();
      cboAreaReinforcementType = new ComboBox();
      cmdEditAreaReinfType = new Button();
      SuspendLayout();
      // 
      // lblAreaReinfType
      // 
      lblAreaReinfType.AutoSize = true;
      lblAreaReinfType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      lblAreaReinfType.Location = new System.Drawing.Point(7, 7);
      lblAreaReinfType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      lblAreaReinfType.Name = "lblAreaReinfType";
      lblAreaReinfType.Size = new System.Drawing.Size(128, 13);
      lblAreaReinfType.TabIndex = 16;
      lblAreaReinfType.Text = "Area Reinforcement Type";
      // 
      // cboAreaReinforcementType
      // 
      cboAreaReinforcementType.DropDownStyle = ComboBoxStyle.DropDownList;
      cboAreaReinforcementType.FormattingEnabled = true;
      cboAreaReinforcementType.Location = new System.Drawing.Point(10, 25);
      cboAreaReinforcementType.Margin = new System.Windows.Forms.Padding(2);
      cboAreaReinforcementType.Name = "cboAreaReinforcementType";
      cboAreaReinforcementType.Size = new System.Drawing.Size(250, 21);
      cboAreaReinforcementType.TabIndex = 17;
      cboAreaReinforcementType.SelectedIndexChanged += new EventHandler(cboAreaReinforcementTypeSDS_SelectedIndexChanged);
      // 
      // cmdEditAreaReinfType
      // 
      cmdEditAreaReinfType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      cmdEditAreaReinfType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      cmdEditAreaReinfType.Location = new System.Drawing.Point(266, 25);
      cmdEditAreaReinfType.Margin = new System.Windows.Forms.Padding(2);
      cmdEditAreaReinfType.Name = "cmdEditAreaReinfType";
      cmdEditAreaReinfType.Size = new System.Drawing.Size(75, 23);
      cmdEditAreaReinfType.TabIndex = 18;
      cmdEditAreaReinfType.Text = "Edit";
      cmdEditAreaReinfType.UseVisualStyleBackColor = true;
      cmdEditAreaReinfType.Click += new EventHandler(cmdEditAreaReinfTypeSDS_Click);
      // 
      // UserControlReinfType
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(cmdEditAreaReinfType);
      Controls.Add(cboAreaReinforcementType);
      Controls.Add(lblAreaReinfType);
      Name = "UserControlReinfType";
      Size = new System.Drawing.Size(345, 58);
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
