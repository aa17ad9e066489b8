/*
 * Shows a dialog that edits the layers of one area reinforcement type, with one tab per layer;
 * each tab holds a layer-kind combo box and a rebar, fabric or girder editor control. On load,
 * each existing layer is mapped to its kind and gets a tab whose editor is filled from that layer.
 * Tabs added later, or whose kind is switched, get a new layer filled with defaults from the
 * reinforcement factory or configuration. Each page's Tag holds its editor control and each
 * combo's Tag holds the kind it currently shows; the handlers read this shared state. On OK the
 * type's layer list is cleared and rebuilt in tab order from the editors, and the thread culture,
 * switched in the constructor, is restored when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Reinforcement;
using Jalranix.ZALRERIO.Config;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using Jalranix.ZALRERIO.ComboEnumeration;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Config
{
  public class ItDlgReinfTypeArea2 : System.Windows.Forms.Form
  {
    public Document Doc { get; set; }
    /// <summary>
    /// The type being edited. Load reads its layers, and cmdOk_Click replaces them. It may be null,
    /// in which case Load builds no tabs.
    /// </summary>
    private ItReinfTypeArea m_reinfType;
    /// <summary>
    /// Names of child controls inside the editor controls; these are hidden for every product
    /// except DBW and SWW.
    /// </summary>
    private const string _LabelShell = "lblShell";
    private const string _ComboShell = "cboShell";
    /// <summary>
    /// Text of the placeholder tab that Load inserts; createDefaultCtrlsOnTab then replaces it with
    /// the layer kind's name.
    /// </summary>
    private const string _TreeTabName = "Tab";
    /// <summary>
    /// These static fields are resolved when the class is first used, which is before any
    /// constructor has switched the thread culture.
    /// </summary>
    private static readonly string _lclAddNewTab = Localisation.Localise("ttpAddNewTab");
    private static readonly string _lclRemoveTab = Localisation.Localise("ttpRemoveTab");
    private static readonly string helpLink = Localisation.Localise("DlgReinforcementHelpLink");

    /// <summary>
    /// Saved by the constructor and written back in ItDlgReinfTypeArea2_FormClosed, so the switched
    /// culture lasts only while the dialog is open.
    /// </summary>
    CultureInfo mOrigCulture;
    CultureInfo mOrigUICulture;
    ProductType productType;

    public ItDlgReinfTypeArea2(ItReinfTypeArea reinfType, ProductType productType)
    {
      // Store current culture
      mOrigCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
      mOrigUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

      // The culture is switched before InitializeComponent so that ApplyResources, which reads the
      // current UI culture, loads the resources for the configured locale.
      CultureInfo ci = new CultureInfo(ItGlobals.getLocal());
      System.Threading.Thread.CurrentThread.CurrentCulture = ci;
      System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

      InitializeComponent();

      Text = Localisation.Localise("lblAreaReinforcementType");
      this.cmdCancel.Text = Localisation.Localise(this.cmdCancel.Name);

      // The tab control reports additions and removals through this event; page content for new
      // tabs is built in tabControlAddRemoveEvent.
      this.tabCtrlAreaReinfs.parentEvent += new ItTabControl.ItTabControlHandler(this.tabControlAddRemoveEvent);

      m_reinfType = reinfType;
      // With a null type, Doc stays unset and the title keeps its localized text. A non-null type
      // replaces the title with the type's name.
      if (reinfType.isNotNull())
      {
        this.Doc = reinfType.doc;
        this.Text = reinfType.nameReinfType;
      }
      this.productType = productType;

    }

    /// <summary>
    /// On an add, index is the position of the new tab. It gets a Rebar editor loaded with defaults
    /// (loadData and newTab are true). On a remove, only the button states are updated.
    /// </summary>
    private void tabControlAddRemoveEvent(object sender, bool bAdd, int index)
    {
      if (bAdd) // User clicked on 'Add' -> create a new tab with default page on the tab
      {
        createDefaultCtrlsOnTab(index, ReinfTypeTruss.Rebar, true, true);
      }
      DisableControls();
    }

    private void DisableControls()
    {
      // We allow max 6 reinf.types per tab; 
      // --> There can be a maximum of 6 tabs
      int tabCount = tabCtrlAreaReinfs.TabCount;
      // Add is enabled only below 6 tabs, and Remove only above 1. For example, with 6 tabs Add is
      // disabled and Remove is enabled.
      cmdAddTab.Enabled = tabCount < 6;
      cmdRemoveTab.Enabled = tabCount > 1;
    }

    /// <summary>
    /// Builds the label, kind combo box and editor on the existing tab at index, renames the tab
    /// and selects it. An index outside the tab range asserts and returns null. loadData false lets
    /// the caller load a real layer itself.
    /// </summary>
    private TabPage createDefaultCtrlsOnTab(int index, ReinfTypeTruss newReinfType, bool loadData = true, bool newTab = false)
    {
      //Validate
      TabPage page = index > -1 && index < tabCtrlAreaReinfs.TabPages.Count ? tabCtrlAreaReinfs.TabPages[index] : null;
      if (page.isNotNull())
      {
        // Add a 'ReinforcementType'-title and the 'ComboBox'-control
        Label lbl = new Label();
        lbl.Text = Localisation.Localise("lblReinfTypeLayer1");
        lbl.Location = new System.Drawing.Point(21, 15);
        lbl.Size = new System.Drawing.Size(119, 20);
        page.Controls.Add(lbl);
        ComboBox combo = new CustomComboBox
        {
          DropDownStyle = ComboBoxStyle.DropDownList,
          FormattingEnabled = true,
          Location = new System.Drawing.Point(174, 11),
          Size = new System.Drawing.Size(120, 20)
        };

        switch (productType)
        {
          case ProductType.SDS:
          case ProductType.HCS:
            // Every product lists the layer kinds of ReinfTypeTruss.
            ListItemHelper<ReinfTypeTruss>.setItems(ref combo); // this sets 'combo.DataSource' with the enumeration
            break;

          case ProductType.GDS:
          default:
            ListItemHelper<ReinfTypeTruss>.setItems(ref combo); // this sets 'combo.DataSource' with the enumeration
            break;
        }

        combo.SelectionChangeCommitted += new EventHandler(cboReinfTypeSelectionChangeCommitted);
        page.Controls.Add(combo);
        // cboReinfTypeSelectionChangeCommitted compares the combo's new value against this Tag to
        // decide whether the editor must be replaced.
        combo.Tag = newReinfType; // store the 'current' value in the 'Tag'-property

        // Add the control to the page for reinf.type
        addReinfTypeUserControl(newReinfType, page, loadData, newTab);

        // Set proper label on tab
        tabCtrlAreaReinfs.setTabText(ListItemHelper<ReinfTypeTruss>.getItem(newReinfType).ToString(), index);

        // Do this 'last' to avoid wasting time loading ScheduleOnDemand-columns twice
        tabCtrlAreaReinfs.SelectedIndex = index;

        int iIndex = (int)newReinfType;
        // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so no editor swap
        // happens here. The modulo keeps the index inside the list; for example, an enum value of
        // 4 with 3 items selects index 1. An empty list would divide by zero.
        combo.SelectedIndex = iIndex % combo.Items.Count;
      }
      else
      {
        ItDebug.assert(false, "tab-index is out-of-scope");
      }
      return page;
    }

    /// <summary>
    /// Creates the editor for one kind, stores it in page.Tag and adds it below the combo box at y
    /// = 37. Optionally fills it through loadDataInPage.
    /// </summary>
    private void addReinfTypeUserControl(ReinfTypeTruss type, TabPage page, bool loadData, bool bNewTab)
    {
      UserControl ctrl = null;
      switch (type)
      {
        case ReinfTypeTruss.Rebar:
          ctrl = new ItUserControlRebarLayer();
          break;
        case ReinfTypeTruss.Fabric:
          ctrl = new ItUserControlFabricLayer();
          break;
        case ReinfTypeTruss.Girder:
          ctrl = new ItUserControlGirderLayer();
          break;
      }
      // A kind outside Rebar, Fabric and Girder leaves ctrl null, so nothing is added and page.Tag
      // is left as it was.
      if (ctrl.isNotNull())
      {
        ctrl.Name = ctrl.ToString(); // name of control equals name of user control (may be useful for debugging)
        ctrl.Location = new System.Drawing.Point(0, 37);

        // page.Tag is where loadDataInPage, the combo handler and cmdOk_Click find the editor for
        // this tab.
        page.Tag = ctrl;
        page.Controls.Add(ctrl);

        if (loadData)
        {
          loadDataInPage(page, null, type, bNewTab);
        }

        // For products other than DBW and SWW, only the shell label and combo are hidden; every
        // other child is made visible.
        if (productType != ProductType.DBW && productType != ProductType.SWW)
        {
          ctrl.processChildControls(delegate (System.Windows.Forms.Control child)
          {
            child.Visible = child.Name.Equals(_LabelShell) || child.Name.Equals(_ComboShell) ? false : true;
          });
        }

      }

    }

    /// <summary>
    /// Runs only for user changes to the combo. It swaps the editor on the selected tab for one of
    /// the new kind, loaded with a fresh default layer.
    /// </summary>
    private void cboReinfTypeSelectionChangeCommitted(object sender, EventArgs e)
    {
      TabPage page = tabCtrlAreaReinfs.SelectedTab;
      ComboBox combo = sender as ComboBox;
      if (page.isNotNull() && combo.isNotNull())
      {
        UserControl ctrl = page.Tag as UserControl;
        ReinfTypeTruss eReinfTypeNow = (ReinfTypeTruss)combo.SelectedValue;
        ReinfTypeTruss eReinfTypePrev = (ReinfTypeTruss)combo.Tag;
        if (ctrl.isNotNull() && eReinfTypeNow != eReinfTypePrev)
        {
          // The old editor is removed before the new one is added, so the page holds only one
          // editor. Its edits are discarded, because cmdOk_Click reads only the editor in
          // page.Tag.
          page.Controls.Remove(ctrl);
          addReinfTypeUserControl(eReinfTypeNow, page, true, false);
          tabCtrlAreaReinfs.setTabText(combo.Text, tabCtrlAreaReinfs.SelectedIndex);
          combo.Tag = eReinfTypeNow;
        }
      }
    }

    private void ItDlgReinfTypeArea2_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Restore culture immediately after dialog is closed
      System.Threading.Thread.CurrentThread.CurrentCulture = this.mOrigCulture;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.mOrigUICulture;
    }

    private void ItDlgReinfTypeArea2_Load(object sender, EventArgs e)
    {
      // The early return leaves the dialog with no generated tabs. Pressing OK would then clear
      // the type's layers, or throw if m_reinfType is null.
      if (m_reinfType.isNull() || Doc.isNull()) { return; }
      int i = 0;
      foreach (ItReinfLayer layer in m_reinfType.layers)
      {
        // The casts are checked in order and a later match overwrites an earlier one, so a layer
        // that matches several classes is shown as Girder.
        ReinfTypeTruss? eType = null;

        ItReinfLayerBars asLayerBars = layer as ItReinfLayerBars;
        if (asLayerBars.isNotNull())
        {
          eType = ReinfTypeTruss.Rebar;
        }

        ItReinfLayerMesh asMesh = layer as ItReinfLayerMesh;
        if (asMesh.isNotNull())
        {
          eType = ReinfTypeTruss.Fabric;
        }

        ItReinfLayerGirder asTruss = layer as ItReinfLayerGirder;
        if (asTruss.isNotNull())
        {
          eType = ReinfTypeTruss.Girder;
        }

        // Layers of any other class get no tab. Because OK rebuilds the list only from tabs, they
        // are not kept.
        if (eType.HasValue)
        {
          this.tabCtrlAreaReinfs.TabPages.Insert(i, _TreeTabName); // create a null tab first
          TabPage page = createDefaultCtrlsOnTab(i++, eType.Value, false); // NOTE: index in the for-loop gets incremented!!!
          loadDataInPage(page, layer, eType.Value);
        }
      }
      // Selects the first tab after all tabs exist, because createDefaultCtrlsOnTab leaves each
      // newly built tab selected.
      this.tabCtrlAreaReinfs.SelectedIndex = 0;
      DisableControls();

      //Add tooltips for the add/remove bttns
      ToolTip toolTip1 = new ToolTip();
      toolTip1.SetToolTip(cmdAddTab, _lclAddNewTab);
      toolTip1.SetToolTip(cmdRemoveTab, _lclRemoveTab);

    }

    /// <summary>
    /// Loads a layer into whichever editor page.Tag holds and subscribes that editor's validation
    /// to userControl_Validated. If layer is null, a new wall or slab layer is created and replaced
    /// by defaults.
    /// </summary>
    private void loadDataInPage(TabPage page, ItReinfLayer layer, ReinfTypeTruss reinfType, bool newTab = false)
    {
      if (page.isNull())
      {
        return;
      }
      bool bIsWall = productType.isWall();

      bool create = false;
      if (layer.isNull())
      {
        if (bIsWall)
          layer = ReinforcementFactory.getWallLayerInstance(reinfType, Doc);
        else
          layer = ReinforcementFactory.getSlabLayerInstance(reinfType, Doc);

        create = true;
      }

      ItReinfLayerBars reinfLayerRebar = layer as ItReinfLayerBars;
      // For a new tab or a created layer, the local reference is swapped for the default layer of
      // the same class. If layer is of another class, the cast gives null and the fill method
      // returns without change.
      if (newTab || create)
      {
        fillAreaReinfLayerWithDefaults(ref reinfLayerRebar);
      }
      // page.Tag holds a single editor, so at most one of the three load blocks runs for a page.
      ItUserControlRebarLayer ctrlRebar = page.Tag as ItUserControlRebarLayer;
      if (ctrlRebar.isNotNull() && reinfLayerRebar.isNotNull())
      {
        ctrlRebar.load(reinfLayerRebar);
        ((IValidatable)ctrlRebar).ValidatedEventHandler += new EventHandler(userControl_Validated);
      }

      ItUserControlFabricLayer ctrlFabric = page.Tag as ItUserControlFabricLayer;
      ItReinfLayerMesh reinfLayerFabric = layer as ItReinfLayerMesh;
      // Mesh defaults are taken from the double-wall configuration, so they are applied only for
      // DBW.
      if ((newTab || create) && productType == ProductType.DBW)
      {
        fillMeshLayerWithDefaults(ref reinfLayerFabric);
      }

      if (ctrlFabric.isNotNull() && reinfLayerFabric.isNotNull())
      {
        ctrlFabric.load(reinfLayerFabric);
        ((IValidatable)ctrlFabric).ValidatedEventHandler += new EventHandler(userControl_Validated);
      }

      ItUserControlGirderLayer ctrlGirder = page.Tag as ItUserControlGirderLayer;
      ItReinfLayerGirder reinfLayerGirder = layer as ItReinfLayerGirder;
      // Girder defaults, unlike mesh defaults, are applied for every product type.
      if (newTab || create)
      {
        fillGirderLayerWithDefaults(ref reinfLayerGirder);
      }
      if (ctrlGirder.isNotNull() && reinfLayerGirder.isNotNull())
      {
        ctrlGirder.load(reinfLayerGirder, bIsWall);
        ((IValidatable)ctrlGirder).ValidatedEventHandler += new EventHandler(userControl_Validated);
      }
    }

    /// <summary>
    /// Replaces the reference with the first mesh layer of the configured double-wall fabric type.
    /// A null input, or a type with no mesh layer, leaves it unchanged.
    /// </summary>
    private void fillMeshLayerWithDefaults(ref ItReinfLayerMesh asMesh)
    {
      if (asMesh == null) { return; }
      ItReinfTypeArea reinfType_BySize = ItConfig.DoubleWallReinforcement.FabricReinfType("ReinforcementName", this.Doc);

      foreach (ItReinfLayer layer in reinfType_BySize.layers)
      {
        if (layer is ItReinfLayerMesh)
        {
          asMesh = layer as ItReinfLayerMesh;
          break;
        }
      }
    }

    /// <summary>
    /// Replaces the reference with the first bar layer of the product's default type. A null input,
    /// or a default type without bars, leaves it unchanged.
    /// </summary>
    private void fillAreaReinfLayerWithDefaults(ref ItReinfLayerBars asBars)
    {
      if (asBars == null) { return; }
      ItReinfTypeArea reinfType_BySize = ReinforcementFactory.getDefaultReinfType(this.productType, this.Doc, "ReinforcementName");

      foreach (ItReinfLayer layer in reinfType_BySize.layers)
      {
        if (layer is ItReinfLayerBars)
        {
          asBars = layer as ItReinfLayerBars;
          break;
        }
      }
    }

    /// <summary>
    /// Same as the bar version, but takes the first girder layer of the product's default type.
    /// </summary>
    private void fillGirderLayerWithDefaults(ref ItReinfLayerGirder asTruss)
    {
      if (asTruss == null) { return; }
      ItReinfTypeArea reinfType_BySize = ReinforcementFactory.getDefaultReinfType(this.productType, this.Doc, "ReinforcementName");

      foreach (ItReinfLayer layer in reinfType_BySize.layers)
      {
        if (layer is ItReinfLayerGirder)
        {
          asTruss = layer as ItReinfLayerGirder;
          break;
        }
      }
    }

    /// <summary>
    /// Clears the layer list and refills it in tab order from each page's editor. btnOk_Click runs
    /// before reinfLayer is read. Because cmdOk has DialogResult OK, the form closes after this
    /// handler.
    /// </summary>
    private void cmdOk_Click(object sender, EventArgs e)
    {
      this.m_reinfType.layers.Clear();
      foreach (TabPage page in tabCtrlAreaReinfs.TabPages)
      {
        ItUserControlRebarLayer ctrlRebar = page.Tag as ItUserControlRebarLayer;
        if (ctrlRebar.isNotNull())
        {
          ctrlRebar.btnOk_Click();
          this.m_reinfType.layers.Add(ctrlRebar.reinfLayer);
        }
        else
        {
          ItUserControlFabricLayer ctrlFabric = page.Tag as ItUserControlFabricLayer;
          if (ctrlFabric.isNotNull())
          {
            ctrlFabric.btnOk_Click();
            this.m_reinfType.layers.Add(ctrlFabric.reinfLayer);
          }
          else
          {
            ItUserControlGirderLayer ctrlTruss = page.Tag as ItUserControlGirderLayer;
            if (ctrlTruss.isNotNull())
            {
              ctrlTruss.btnOk_Click();
              this.m_reinfType.layers.Add(ctrlTruss.reinfLayer);
            }
          }
        }
      }
    }

    /// <summary>
    /// Raised by each loaded editor's validation event; the enabled state of OK is re-evaluated for
    /// the whole form.
    /// </summary>
    public void userControl_Validated(object sender, EventArgs args)
    {
      ValidatableUserControl.ToggleControlEnableState(this, this.cmdOk);
    }

    private void cmdAddTab_Click(object sender, EventArgs e)
    {
      tabCtrlAreaReinfs.InsertNewTab();
    }

    private void cmdRemoveTab_Click(object sender, EventArgs e)
    {
      tabCtrlAreaReinfs.RemoveTab();
    }

    /// <summary>
    /// Starts the localized help link whenever help, such as F1, is requested on the form.
    /// </summary>
    private void ItDlgReinfTypeArea2_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Process.Start(helpLink);
    }

    /// <summary>
    /// Designer container; Dispose releases it together with the components it holds.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ItTabControl tabCtrlAreaReinfs;
    private System.Windows.Forms.Button cmdAddTab;
    private System.Windows.Forms.Button cmdRemoveTab;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOk;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. OK and Cancel set DialogResult and act as AcceptButton and CancelButton, so
    /// Enter and Esc close the dialog with that result. The Load, FormClosed and HelpRequested
    /// handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItDlgReinfTypeArea2));
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdOk = new System.Windows.Forms.Button();
      this.tabCtrlAreaReinfs = new ItTabControl();
      this.cmdAddTab = new System.Windows.Forms.Button();
      this.cmdRemoveTab = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // cmdCancel
      // 
      resources.ApplyResources(this.cmdCancel, "cmdCancel");
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      // 
      // cmdOk
      // 
      resources.ApplyResources(this.cmdOk, "cmdOk");
      this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // tabCtrlAreaReinfs
      // 
      resources.ApplyResources(this.tabCtrlAreaReinfs, "tabCtrlAreaReinfs");
      this.tabCtrlAreaReinfs.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      this.tabCtrlAreaReinfs.Name = "tabCtrlAreaReinfs";
      this.tabCtrlAreaReinfs.SelectedIndex = 0;
      // 
      // cmdAddTab
      // 
      this.cmdAddTab.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.cmdAddTab, "cmdAddTab");
      this.cmdAddTab.Name = "cmdAddTab";
      this.cmdAddTab.TabStop = false;
      this.cmdAddTab.UseVisualStyleBackColor = false;
      this.cmdAddTab.Click += new System.EventHandler(this.cmdAddTab_Click);
      // 
      // cmdRemoveTab
      // 
      this.cmdRemoveTab.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.cmdRemoveTab, "cmdRemoveTab");
      this.cmdRemoveTab.Name = "cmdRemoveTab";
      this.cmdRemoveTab.TabStop = false;
      this.cmdRemoveTab.UseVisualStyleBackColor = false;
      this.cmdRemoveTab.Click += new System.EventHandler(this.cmdRemoveTab_Click);
      // 
      // ItDlgReinfTypeArea2
      // 
      this.AcceptButton = this.cmdOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cmdCancel;
      this.Controls.Add(this.cmdAddTab);
      this.Controls.Add(this.cmdRemoveTab);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.tabCtrlAreaReinfs);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ItDlgReinfTypeArea2";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItDlgReinfTypeArea2_FormClosed);
      this.Load += new System.EventHandler(this.ItDlgReinfTypeArea2_Load);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ItDlgReinfTypeArea2_HelpRequested);
      this.ResumeLayout(false);
    }
  }
}
