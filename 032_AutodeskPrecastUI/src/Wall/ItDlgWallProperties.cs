/*
 * Lets the user choose area and edge reinforcement types for the reinforced part of a precast wall
 * assembly. Create finds the part with bars and builds the form, which loads that part's stored
 * wall element data. On Load each combo box is filled with "None" plus the type names from config,
 * and the element's current types are matched against config records to pick a selection; a named
 * type that matches no record becomes a "user defined" entry. The edit buttons open a type editor
 * on the current choice and then reselect the matching entry. Callers read the results through
 * GetAreaReinforcementType and GetEdgeReinforcementType after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JalranixLocalisation;
using Jalranix.ZALRERIO;
using Autodesk.Precast.UI.Config;
using ZALRERIO = Jalranix.ZALRERIO;

namespace Autodesk.Precast.UI.Wall
{
  public class ItDlgWallProperties : Form
  {
    /// <summary>
    /// Asserted when the config has no reinforcement type node for the document and product type,
    /// or when the element carries no wall data.
    /// </summary>
    private const string _strMissingInfo = "Missing info about reinforcement in Config";
    private const string _strWrongParameter = "getInstance of reinforcement dialog should have at least one part as parameter";
    /// <summary>
    /// Localised label added first to each combo box, so index 0 always means no reinforcement.
    /// </summary>
    private static readonly string _lclStrNone = Localisation.Localise("cfgNoneSelection");
    /// <summary>
    /// Unlocalised marker written into nameReinfType when a config read fails; setSelectedIndex
    /// does not treat a type with this name as user defined.
    /// </summary>
    private const string _strNone = "None";
    /// <summary>
    /// Raised around selection changes made from code, so the matching SelectedIndexChanged handler
    /// returns once without touching the edit button.
    /// </summary>
    private bool _ignoreAreaReinfTypeChange;
    private bool _ignoreEdgeReinfTypeChange;
    private ZALRERIO.ProductType _productType;
    private Autodesk.Revit.DB.Document _document;
    private ZALRERIO.PrecastWall.ItWallElement _elementData;
    private double _wallWidth;
    /// <summary>
    /// Values behind the "user defined" area entry; GetAreaReinforcementType copies from here when
    /// that entry is selected, since no config record holds them.
    /// </summary>
    private ZALRERIO.Reinforcement.ItReinfTypeAreaWall _userDefinedAreaReinf = new ZALRERIO.Reinforcement.ItReinfTypeAreaWall();
    private ZALRERIO.Reinforcement.ItReinfTypeWallEdge _userDefinedEdgeReinf = new ZALRERIO.Reinforcement.ItReinfTypeWallEdge();

    private IContainer components = null;
    private Button cmdCancel;
    private Button cmdOk;
    private Panel panelMain;
    private Label lblAreaReinfType;
    private ComboBox cboAreaReinfType;
    private ComboBox cboEdgeReinfType;
    private Button cmdEditEdgeReinfType;
    private Label lblEdgeReinfType;
    private Button cmdEditAreaReinfType;

    /// <summary>
    /// Creates the reinforcement dialog for the reinforced part of the assembly
    /// </summary>
    /// <returns>Reinforcement dialog or NULL</returns>
    public static ItDlgWallProperties Create(Autodesk.Revit.DB.AssemblyInstance assembly)
    {
      // A null assembly only asserts and yields no dialog.
      if (assembly is null)
      {
        ZALRERIO.ItDebug.assert(false, _strWrongParameter);
        return null;
      }
      // Only the part with shell type ShellwBars carries reinforcement; if there is none, a
      // failure is posted against the assembly id and no dialog is created.
      ZALRERIO.RevitElement<Autodesk.Revit.DB.Part> oPart = assembly.getPartOfShellType(ZALRERIO.ShellType.ShellwBars);
      if (oPart.isNull())
      {
        ZALRERIO.ItFailures.PostFailure(ZALRERIO.ItFailures.InvalidPartReinforcement, assembly.Id);
        return null;
      }
      else
      {
        return new ItDlgWallProperties(oPart);
      }
    }
    /// <summary>
    /// Return reinforcement for particular type
    /// </summary>
    public ZALRERIO.Reinforcement.ItReinfTypeAreaWall GetAreaReinforcementType()
    {
      // The combo box is a DropDownList, so Text is one of its items: the user-defined label takes
      // the stored copy, any other name is looked up in the area config node.
      string sTypeName = cboAreaReinfType.Text;
      ZALRERIO.Reinforcement.ItReinfTypeAreaWall oReinfForArea = new ZALRERIO.Reinforcement.ItReinfTypeAreaWall();
      if (sTypeName == ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf)
      {
        oReinfForArea.copyFrom(_userDefinedAreaReinf);
      }
      else
      {
        ZALRERIO.Config.ItCfgNode oReinfConfig = ZALRERIO.Config.ItConfig.getNode(_document, ZALRERIO.Config.ItConfig.getPathReinfTypes(ZALRERIO.Reinforcement.ReinforcementType.WallArea, _productType));
        if (oReinfConfig != null)
        {
          oReinfForArea.setDocument(_document);
          if (!oReinfForArea.readFromConfig(sTypeName, oReinfConfig))
            oReinfForArea.nameReinfType = _strNone;
        }
        else
        {
          ZALRERIO.ItDebug.assert(false, _strMissingInfo); //weird, config should have this info, call dev
          oReinfForArea = null;
        }
      }
      return oReinfForArea;
    }
    /// <summary>
    /// Return reinforcement for particular type
    /// </summary>
    public ZALRERIO.Reinforcement.ItReinfTypeWallEdge GetEdgeReinforcementType()
    {
      // Edge counterpart of GetAreaReinforcementType, reading the WallEdge config path; the local
      // keeps the area-style name but holds an edge type. Returns null when the config node is
      // missing.
      string sTypeName = cboEdgeReinfType.Text;
      ZALRERIO.Reinforcement.ItReinfTypeWallEdge oReinfForArea = new ZALRERIO.Reinforcement.ItReinfTypeWallEdge();
      if (sTypeName == ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf)
      {
        oReinfForArea.copyFrom(_userDefinedEdgeReinf);
      }
      else
      {
        ZALRERIO.Config.ItCfgNode oReinfConfig = ZALRERIO.Config.ItConfig.getNode(_document, ZALRERIO.Config.ItConfig.getPathReinfTypes(ZALRERIO.Reinforcement.ReinforcementType.WallEdge, _productType));
        if (oReinfConfig != null)
        {
          oReinfForArea.setDocument(_document);
          if (!oReinfForArea.readFromConfig(sTypeName, oReinfConfig))
            oReinfForArea.nameReinfType = _strNone;
        }
        else
        {
          ZALRERIO.ItDebug.assert(false, _strMissingInfo); //weird, config should have this info, call dev
          oReinfForArea = null;
        }
      }
      return oReinfForArea;
    }


    /// <summary>
    /// Designer setup must run before localisation, and both before the part constructor body,
    /// since the controls are created here.
    /// </summary>
    private ItDlgWallProperties()
    {
      InitializeComponent();
      Localisation.Localise(this);
    }//private constructor used only internaly

    /// <summary>
    /// Document and product type are stored first because every later config lookup needs them;
    /// element data is loaded from the part with ItBase.guid, and the width is kept for creating
    /// default types in loadData.
    /// </summary>
    private ItDlgWallProperties(ZALRERIO.RevitElement<Autodesk.Revit.DB.Part> part) : this()
    {


      _document = part.Document;
      _productType = part.productType();

      // For a null part _elementData stays null, so loadData asserts and leaves both combo boxes
      // empty.
      if (part.isNull()) return;
      _elementData = part.elem.load<ZALRERIO.PrecastWall.ItWallElement> (ZALRERIO.ItBase.guid,
                                                                    false);
      _wallWidth = part.width(false);

    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
      // The designer also binds both buttons to these results; setting them here keeps the result
      // explicit before closing.
      DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {

      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Close();
    }

    private void cmdEditAreaReinfType_Click(object sender, EventArgs e)
    {
      editAndSaveAreaReinforcement();
    }

    /// <summary>
    /// Takes the current selection (null stops here when config is missing) and edits it in
    /// ItDlgReinfTypeArea2. On OK it looks for a config record with equal values; if found, that
    /// name's index is selected. Otherwise the user-defined entry is appended once, the type
    /// renamed and copied into _userDefinedAreaReinf. Example: items None, A, B, C; edited values
    /// match none, so the entry becomes index 4 and is selected.
    /// </summary>
    private void editAndSaveAreaReinforcement()
    {
      ZALRERIO.Reinforcement.ItReinfTypeAreaWall oreiforcementArea = GetAreaReinforcementType();
      if (oreiforcementArea == null) return;
      oreiforcementArea.setDocument(_document);
      //edit this form
      ItDlgReinfTypeArea2 oEditAreaForm = new ItDlgReinfTypeArea2(oreiforcementArea, _productType);
      if (oEditAreaForm.ShowDialog() == DialogResult.OK)
      {
        int iInsertTo;

        if (RecordExistsInConfig(ZALRERIO.Reinforcement.ReinforcementType.WallArea, cboAreaReinfType, oreiforcementArea,
                                 out iInsertTo) == false) //need to use user defined
        {

          if (!cboAreaReinfType.Items.Contains(ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf))
            cboAreaReinfType.Items.Add(ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf);
          oreiforcementArea.nameReinfType = ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf;
          // The user-defined entry is always the last item, because after loading, items are only
          // ever appended here or in setSelectedIndex.
          iInsertTo = cboAreaReinfType.Items.Count - 1;
          _userDefinedAreaReinf.copyFrom(oreiforcementArea);
        }
        _ignoreAreaReinfTypeChange = true;
        // A matching record whose name is not in the combo gives -1, leaving the selection
        // unchanged.
        if (iInsertTo > -1)
          cboAreaReinfType.SelectedIndex = iInsertTo;
        _ignoreAreaReinfTypeChange = false;
      }

    }



    private void cmdEditEdgeReinfType_Click(object sender, EventArgs e)
    {
      editAndSaveEdgeReinforcement();
    }

    /// <summary>
    /// Same flow as the area edit, using the edge editor, which takes no product type, and the edge
    /// user-defined copy.
    /// </summary>
    private void editAndSaveEdgeReinforcement()
    {
      ZALRERIO.Reinforcement.ItReinfTypeWallEdge oreiforcementEdge = GetEdgeReinforcementType();
      if (oreiforcementEdge == null) return;
      oreiforcementEdge.setDocument(_document);
      //edit this form
      ItDlgReinfTypeWallEdge oEditEdgeForm = new ItDlgReinfTypeWallEdge(oreiforcementEdge);

      if (oEditEdgeForm.ShowDialog() == DialogResult.OK)
      {
        int iInsertTo;

        if (RecordExistsInConfig(ZALRERIO.Reinforcement.ReinforcementType.WallEdge, cboEdgeReinfType, oreiforcementEdge,
                                 out iInsertTo) == false) //need to use user defined
        {

          if (!cboEdgeReinfType.Items.Contains(ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf))
            cboEdgeReinfType.Items.Add(ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf);
          oreiforcementEdge.nameReinfType = ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf;
          iInsertTo = cboEdgeReinfType.Items.Count - 1;
          _userDefinedEdgeReinf.copyFrom(oreiforcementEdge);
        }
        _ignoreEdgeReinfTypeChange = true;
        if (iInsertTo > -1)
          cboEdgeReinfType.SelectedIndex = iInsertTo;
        _ignoreEdgeReinfTypeChange = false;
      }

    }

    private void ItDlgWallProperties_Load(object sender, EventArgs e)
    {
      // Combo contents depend on the document and element data stored by the constructor, so they
      // are filled here rather than in the constructor.
      loadData();
    }

    /// <summary>
    /// Returns the "ReinforcementType" children of the config node for this type and product type,
    /// in config order, or null after an assert when the node is missing.
    /// </summary>
    private IList <ZALRERIO.Config.ItCfgNode> getReinforcementNodes(ZALRERIO.Reinforcement.ReinforcementType type)
    {
      string sPath = ZALRERIO.Config.ItConfig.getPathReinfTypes(type, _productType);
      ZALRERIO.Config.ItCfgNode oConfig = ZALRERIO.Config.ItConfig.getNode(_document, sPath);
      if (oConfig == null)
      {
        ZALRERIO.ItDebug.assert(false, _strMissingInfo); //weird, config should have this info, call dev
        return null;
      }
      return oConfig.getNamedChildren("ReinforcementType");
    }

    private bool fillCombobox(ZALRERIO.Reinforcement.ReinforcementType type, ComboBox comboBox)
    {
      // "None" goes first, so a config record's combo index is its position among the nodes plus
      // one. With no config node only "None" remains and false is returned.
      comboBox.Items.Add(_lclStrNone);

      IList <ZALRERIO.Config.ItCfgNode> nodes = getReinforcementNodes(type);
      if (nodes == null)
        return false;
      foreach (ZALRERIO.Config.ItCfgNode itCfgNode in nodes)
      {
        comboBox.Items.Add(itCfgNode["Name"].value);
      }
      return true;
    }


    /// <summary>
    /// Reads each config record into one reused instance of the right class and compares it with
    /// Equals. The first match returns true and the combo index of that record's name; no match or
    /// missing config returns false with -1.
    /// </summary>
    private bool RecordExistsInConfig(ZALRERIO.Reinforcement.ReinforcementType type, ComboBox cboBox, ZALRERIO.Reinforcement.ItReinfType foundArea, out int posIndex)
    {
      posIndex = -1;

      IList <ZALRERIO.Config.ItCfgNode> nodes = getReinforcementNodes(type);
      if (nodes == null)
        return false;
      ZALRERIO.Reinforcement.ItReinfType oInit = new ZALRERIO.Reinforcement.ItReinfTypeAreaWall();
      if (type == ZALRERIO.Reinforcement.ReinforcementType.WallEdge) 
         oInit = new ZALRERIO.Reinforcement.ItReinfTypeWallEdge();
     
      foreach (ZALRERIO.Config.ItCfgNode itCfgNode in nodes)
      {
        oInit.readFromConfig(itCfgNode,type);
        if (oInit.Equals(foundArea))
        {
          posIndex = cboBox.Items.IndexOf(oInit.nameReinfType);
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Picks the combo index for an element's stored type: the matching config entry, else "None",
    /// unless the type has a real name other than the "None" marker. Then it is treated as user
    /// defined: the entry is appended, the passed type is renamed, and a copy is stored. Example:
    /// "Custom" matching no record in None, A, B is selected at index 3.
    /// </summary>
    private void setSelectedIndex(ComboBox comboBox, ZALRERIO.Reinforcement.ReinforcementType type, ZALRERIO.Reinforcement.ItReinfType reinfTypeArea)
    {
      int iIndex;
      bool bExists = RecordExistsInConfig(type, comboBox, reinfTypeArea, out iIndex);
      int iItemToSelect = iIndex;
      if (!bExists)
      {
        iItemToSelect = 0; // select the "None" option
        if (reinfTypeArea.isNotNull() && !string.IsNullOrEmpty(reinfTypeArea.nameReinfType) && reinfTypeArea.nameReinfType != _strNone)
        {
          comboBox.Items.Add(ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf);
          reinfTypeArea.nameReinfType = ZALRERIO.Reinforcement.ItReinfType._lclStrUserDefinedReinf;
          iItemToSelect = comboBox.Items.Count - 1;

          if (type == ZALRERIO.Reinforcement.ReinforcementType.WallArea)
          {
            _userDefinedAreaReinf.copyFrom(reinfTypeArea);
          }
          else
          {
            _userDefinedEdgeReinf.copyFrom(reinfTypeArea);
          }
        }
         
      }
      if (iItemToSelect > -1)
         comboBox.SelectedIndex = iItemToSelect;

    }


    /// <summary>
    /// Order matters: element data must exist; a missing area type makes setReinforcementTypes
    /// build defaults from the document and wall width before the combos are filled. A failed
    /// config read stops early, leaving the edge combo empty and the edit buttons as designed. Edit
    /// buttons are enabled only when the choice is not "None".
    /// </summary>
    private void loadData()
    {
      if (_elementData == null)
      {
        //do not post failure, just assert, failures can only post when element has reinforcement assigned.
        ZALRERIO.ItDebug.assert(false, _strMissingInfo); //weird, element should have this info
        return;
      }
      if (_elementData.reinfTypeArea == null) //precast element does not have any info about reinforcement, we need to create new one
      {
        _elementData.setReinforcementTypes(_document, _wallWidth);
      }
      bool bResult = fillCombobox(ZALRERIO.Reinforcement.ReinforcementType.WallArea, cboAreaReinfType);
      if (!bResult)
        return;
      _ignoreAreaReinfTypeChange = true;
      setSelectedIndex(cboAreaReinfType, ZALRERIO.Reinforcement.ReinforcementType.WallArea, _elementData.reinfTypeArea);
      _ignoreAreaReinfTypeChange = false;



      bResult = fillCombobox(ZALRERIO.Reinforcement.ReinforcementType.WallEdge, cboEdgeReinfType);
      if (!bResult)
        return;
      _ignoreEdgeReinfTypeChange = true;
      setSelectedIndex(cboEdgeReinfType, ZALRERIO.Reinforcement.ReinforcementType.WallEdge, _elementData.reinfTypeEdge);
      _ignoreEdgeReinfTypeChange = false;
      cmdEditAreaReinfType.Enabled = cboAreaReinfType.SelectedIndex != 0;
      cmdEditEdgeReinfType.Enabled = cboEdgeReinfType.SelectedIndex != 0;
    }

    private void cboAreaReinfType_SelectedIndexChanged(object sender, EventArgs e)
    {
      cboAreaReinfType_SelectedIndexChanged();
    }
    /// <summary>
    /// The flag is consumed here: one change event after it is raised is skipped and the flag
    /// cleared.
    /// </summary>
    private void cboAreaReinfType_SelectedIndexChanged()
    {
      if (_ignoreAreaReinfTypeChange)
      {
        _ignoreAreaReinfTypeChange = false;
        return;
      }
      cmdEditAreaReinfType.Enabled = cboAreaReinfType.SelectedIndex != 0;
    }

    private void cboEdgeReinfType_SelectedIndexChanged(object sender, EventArgs e)
    {
      cboEdgeReinfType_SelectedIndexChanged();
    }
    private void cboEdgeReinfType_SelectedIndexChanged()
    {
      if (_ignoreEdgeReinfTypeChange)
      {
        _ignoreEdgeReinfTypeChange = false;
        return;
      }
      cmdEditEdgeReinfType.Enabled = cboEdgeReinfType.SelectedIndex != 0;
    }
    /// <summary>
    /// Hyper link to one page help
    /// </summary>
    static readonly string helpLink = Localisation.Localise("DlgReinforcementHelpLink");

    /// <summary>
    /// Help (such as F1) opens the localised one-page help link through Process.Start.
    /// </summary>
    private void ItDlgWallProperties_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      System.Diagnostics.Process.Start(helpLink);
    }

    /// <summary>
    /// Releases designer components before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: both combo boxes are DropDownList, OK and Cancel are the accept and cancel
    /// buttons, and Load and HelpRequested are wired to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ItDlgWallProperties));
      this.cmdCancel = new Button();
      this.cmdOk = new Button();
      this.panelMain = new Panel();
      this.lblAreaReinfType = new Label();
      this.cboAreaReinfType = new ComboBox();
      this.cboEdgeReinfType = new ComboBox();
      this.cmdEditEdgeReinfType = new Button();
      this.lblEdgeReinfType = new Label();
      this.cmdEditAreaReinfType = new Button();
      this.panelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.cmdCancel, "cmdCancel");
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
      // 
      // cmdOk
      // 
      this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.cmdOk, "cmdOk");
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.lblAreaReinfType);
      this.panelMain.Controls.Add(this.cboAreaReinfType);
      this.panelMain.Controls.Add(this.cboEdgeReinfType);
      this.panelMain.Controls.Add(this.cmdEditEdgeReinfType);
      this.panelMain.Controls.Add(this.lblEdgeReinfType);
      this.panelMain.Controls.Add(this.cmdEditAreaReinfType);
      resources.ApplyResources(this.panelMain, "panelMain");
      this.panelMain.Name = "panelMain";
      // 
      // lblAreaReinfType
      // 
      resources.ApplyResources(this.lblAreaReinfType, "lblAreaReinfType");
      this.lblAreaReinfType.Name = "lblAreaReinfType";
      // 
      // cboAreaReinfType
      // 
      this.cboAreaReinfType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboAreaReinfType.FormattingEnabled = true;
      resources.ApplyResources(this.cboAreaReinfType, "cboAreaReinfType");
      this.cboAreaReinfType.Name = "cboAreaReinfType";
      this.cboAreaReinfType.SelectedIndexChanged += new EventHandler(this.cboAreaReinfType_SelectedIndexChanged);
      // 
      // cboEdgeReinfType
      // 
      this.cboEdgeReinfType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboEdgeReinfType.FormattingEnabled = true;
      resources.ApplyResources(this.cboEdgeReinfType, "cboEdgeReinfType");
      this.cboEdgeReinfType.Name = "cboEdgeReinfType";
      this.cboEdgeReinfType.SelectedIndexChanged += new EventHandler(this.cboEdgeReinfType_SelectedIndexChanged);
      // 
      // cmdEditEdgeReinfType
      // 
      resources.ApplyResources(this.cmdEditEdgeReinfType, "cmdEditEdgeReinfType");
      this.cmdEditEdgeReinfType.Name = "cmdEditEdgeReinfType";
      this.cmdEditEdgeReinfType.UseVisualStyleBackColor = true;
      this.cmdEditEdgeReinfType.Click += new EventHandler(this.cmdEditEdgeReinfType_Click);
      // 
      // lblEdgeReinfType
      // 
      resources.ApplyResources(this.lblEdgeReinfType, "lblEdgeReinfType");
      this.lblEdgeReinfType.Name = "lblEdgeReinfType";
      // 
      // cmdEditAreaReinfType
      // 
      resources.ApplyResources(this.cmdEditAreaReinfType, "cmdEditAreaReinfType");
      this.cmdEditAreaReinfType.Name = "cmdEditAreaReinfType";
      this.cmdEditAreaReinfType.UseVisualStyleBackColor = true;
      this.cmdEditAreaReinfType.Click += new EventHandler(this.cmdEditAreaReinfType_Click);
      // 
      // ItDlgWallProperties
      // 
      this.AcceptButton = this.cmdOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.cmdCancel;
      this.Controls.Add(this.panelMain);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOk);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ItDlgWallProperties";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new EventHandler(this.ItDlgWallProperties_Load);
      this.HelpRequested += new HelpEventHandler(this.ItDlgWallProperties_HelpRequested);
      this.panelMain.ResumeLayout(false);
      this.panelMain.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
