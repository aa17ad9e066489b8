/*
 * Edits a cloned XML configuration through a tree on the left and one visible panel on the right.
 * On load, the panel inside each tab page is lifted out of the tab control and registered as
 * ItPanelData, and the tab control is hidden. The tree is then built from the config's root and
 * CAM root nodes, and each config node's panelName links it to one of those panels. Selecting a
 * tree node shows its panel and fills it from the config node the first time it is shown. OK
 * copies data from every panel shown so far back into the clone and, inside a transaction, saves
 * it to its original file or stores it in the document. The constructor switches the thread
 * culture, and FormClosed restores it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.UserInterface;
using Autodesk.Precast.UI.General;

namespace Autodesk.Precast.UI.Config {

  public partial class ItDlgConfig : Form {
    /// <summary>
    /// Saves the thread's current culture and UI culture, then replaces both with the culture from
    /// ItGlobals.getLocal(); ItDlgConfig_FormClosed puts the saved values back. It also wires
    /// validation events and rebuilds the static family list from the families path.
    /// </summary>
    public ItDlgConfig() {

      mOrigCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
      mOrigUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
      // The culture has to be set before InitializeComponent, because ApplyResources reads
      // resources for the current UI culture, and Localise below depends on the same culture.
      var cultureInfo = new System.Globalization.CultureInfo(ItGlobals.getLocal());
      System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;

      InitializeComponent();
      // Runs after InitializeComponent so that the controls it localises already exist.
      JalranixLocalisation.Localisation.Localise(this);

      // Needs the user controls created by InitializeComponent; subscribing before that would
      // dereference null fields.
      RegisterValidatingEvents();
      // m_FamiliesList is static, so it is shared by every dialog instance and by the static
      // helpers such as getFamilyTypes; opening a new dialog replaces the list for all of them.
      m_FamiliesList.Clear();
      m_FamiliesList = Jalranix.ZALRERIO.FileIO.RevitFamilies.SynchroniseContent(Jalranix.ZALRERIO.FamiliesProvider.GetFamiliesPath());
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the culture, controls and family list are
    /// ready before the config fields are set. The dialog edits only a clone of xCfg; on OK the
    /// clone is saved to a file or handed to m_config.
    /// </summary>
    public ItDlgConfig(DocumentWrapper doc, ItConfig config, ref ItXmlConfig xCfg) 
      : this() {
      m_doc = doc;
      m_config = config;
      m_xConfig = xCfg.clone();
      // Must run after the clone exists and before Load builds the tree, because it changes the
      // panelName and hide flags that addNodes and getPanelName read.
      UpdateCfgWithDbgModes();
    }

    /// <summary>
    /// Adapts the cloned config to the debug modes. Clearing a node's panelName leaves that tree
    /// node without a panel, so selecting it moves the selection on to the next visible node that
    /// has one. Setting hideThisAndChildren drops the node and its subtree from the tree unless all
    /// nodes are shown.
    /// </summary>
    void UpdateCfgWithDbgModes() {
      // The path is built from up to three segments by formatConfigNodePath; nodes that do not
      // exist in the config are skipped through the isNotNull check.
      Action<string, string, string> removePanelName = (node1, node2, node3) => {
        ItCfgNode node = m_xConfig. rootNode[ItConfig.formatConfigNodePath(node1, node2, node3)];
        if (node.isNotNull() && !string.IsNullOrEmpty(node.panelName)) {
          node.panelName = string.Empty;
        }
      };

      // With UniquePositioning off, the element-level Wall and Slab nodes lose their own panels,
      // and selecting them goes on to their first descendant that has a panel.
      if (!DbgModesContainer.Instance().UniquePositioning) {
        removePanelName( "Wall", "SolidWall", String.Empty);
        removePanelName( "Wall", "MultiLayeredWall", "SandwichWall");
        removePanelName( "Wall", "MultiLayeredWall", "DoubleWall");
        removePanelName( "Slab", "SolidSlab", String.Empty);
        removePanelName( "Slab", "HollowcoreSlab", String.Empty);
        removePanelName( "Slab", "GirderSlab", String.Empty);
      }

      Action<string, string, string> hideWallType = (node1, node2, node3) => {
        ItCfgNode node = m_xConfig.rootNode[ItConfig.formatConfigNodePath(node1, node2, node3)];
        if (node.isNotNull()) {
          node.hideThisAndChildren = true;
        }
      };

      // ValidElement decides per product type; a product that is not valid has its node hidden
      // from the tree.
      bool hideDoubleWall = !DbgModesContainer.ValidElement(ProductType.DBW);
      bool hideSandwichWall = !DbgModesContainer.ValidElement(ProductType.SWW);
      if (hideDoubleWall) {
        hideWallType( "Wall", "MultiLayeredWall", "DoubleWall");
      }
      if (hideSandwichWall) {
        hideWallType( "Wall", "MultiLayeredWall", "SandwichWall");
      }
      // The MultiLayeredWall parent is hidden only when both of its children are hidden. Example:
      // DBW valid and SWW invalid hides just SandwichWall, and MultiLayeredWall stays visible.
      if (hideDoubleWall & hideSandwichWall) {
        hideWallType( "Wall", "MultiLayeredWall", string.Empty);
      }

      if (!DbgModesContainer.ValidElement(ProductType.GDS)) {
        hideWallType( "Slab", "GirderSlab", string.Empty);
      }

      // With AssemblyNumbering off, the top-level Wall and Slab nodes lose their panels; the empty
      // segments make the path name the top node itself.
      if (!DbgModesContainer.Instance().AssemblyNumbering) {
        removePanelName( "Wall", string.Empty, string.Empty);
        removePanelName( "Slab", string.Empty, string.Empty);
      }


    }

    /// <summary>
    /// Every listed control reports validation through ValidatedEventHandler to
    /// userControl_Validated, which re-evaluates the OK button. The girder types control is created
    /// later, so AfterSelect hooks it when it is built.
    /// </summary>
    private void RegisterValidatingEvents() {
      itUserControlSplittingSlabGD.ValidatedEventHandler += userControl_Validated;
      itUserControlSplittingSlabSD.ValidatedEventHandler += userControl_Validated;
      itUserControlSplittingWallDB.ValidatedEventHandler += userControl_Validated;
      itUserControlSplittingWallSD.ValidatedEventHandler += userControl_Validated;
      itUserControlSplittingWallSW.ValidatedEventHandler += userControl_Validated;
      userControlSplittingSlabHC.ValidatedEventHandler += userControl_Validated;
      userControlLiftersSDW.ValidatedEventHandler += userControl_Validated;
      userControlLiftersSWW.ValidatedEventHandler += userControl_Validated;
      userControlLiftersDBW.ValidatedEventHandler += userControl_Validated;
      userControlSDSShopDrawing.ValidatedEventHandler += userControl_Validated;
      userControlHCSShopDrawing.ValidatedEventHandler += userControl_Validated;
      userControlSDWShopDrawing.ValidatedEventHandler += userControl_Validated;
      userControlSWWShopDrawing.ValidatedEventHandler += userControl_Validated;
      userControlGDSShopDrawing.ValidatedEventHandler += userControl_Validated;
      userControlLiftersSDS.ValidatedEventHandler += userControl_Validated;
      userControlDefaultReinfTypesDBW.ValidatedEventHandler += userControl_Validated;
      userControlDefaultReinfTypesSDW.ValidatedEventHandler += userControl_Validated;
      userControlDefaultReinfTypesSWW.ValidatedEventHandler += userControl_Validated;
    }

    /// <summary>
    /// Turns the tab pages into free-standing panels, builds the tree and selects the page last
    /// used. Setting SelectedNode raises AfterSelect, which shows and loads the panel.
    /// </summary>
    private void ItDlgConfig_Load(object sender, System.EventArgs e) {
      this.Text = JalranixLocalisation.Localisation.Localise("cfgConfiguration");

      // Each tab page's first control is its panel. Reparenting it to the tab control's parent at
      // the same location lets panels be shown one at a time with no tab strip.
      foreach(TabPage tab in this.tabConcrete.TabPages) {
        if(tab.Controls.Count == 0) {
          return;
        }

        Panel panel = tab.Controls[0] as Panel;
        panels.Add(new Jalranix.ZALRERIO.Config.ItPanelData(panel));
        panel.Parent = this.tabConcrete.Parent;
        panel.Location = this.tabConcrete.Location;
        panel.Visible = false;
      }
      // Has to run after the panels list is filled, because addNodes links config nodes to panels
      // by matching panel names.
      createTreeViewNodes(false);
      tabConcrete.Visible = false;

      // The last page is stored as a tree FullPath under the "configuration" entry of the recently
      // used data. A stored path that no longer exists falls back to the first root node.
      ItRecentlyUsed allReady = ItRecentlyUsed.getRecentlyUsedData();
      var dict = allReady.getLiveDict(_NodeConfiguration);
      string lastUsedName;
      if (dict.TryGetValue(_NodeLastUsedPage, out lastUsedName)) {
        var node = TreeViewConfig.findNode(lastUsedName) ?? TreeViewConfig.Nodes[0];
        TreeViewConfig.SelectedNode = node;
      }
      else {
        // With no stored entry, the first root node's path goes into the live dictionary; it is
        // written to disk only when cmdOk_Click saves the recently used data.
        dict[_NodeLastUsedPage] = TreeViewConfig.Nodes[0].FullPath;
        TreeViewConfig.SelectedNode = TreeViewConfig.Nodes[0];
      }

      lblDataFolder.Text = Jalranix.ZALRERIO.FamiliesProvider.GetFamiliesPath();
    }

    /// <summary>
    /// Used after m_xConfig has been replaced. It rebuilds the tree, hides the current panel and
    /// marks every panel as unloaded, so the next display reloads from the new config and does not
    /// keep values from the old one.
    /// </summary>
    void reInitDialog() {
      createTreeViewNodes(false);
      displayPanel(string.Empty);
      resetAllPanels();
    }

    void resetAllPanels() {
      foreach (var panelData in panels) {
        panelData.panelLoaded = false;
      }
    }

    /// <summary>
    /// Finds the panel by name with a linear search. An empty or unknown name hides the visible
    /// panel and leaves none shown. A panel is filled from its config node only the first time it
    /// is shown and only if addNodes or AfterSelect gave it a node.
    /// </summary>
    void displayPanel(string sNodeName) {
      if (panels.Count < 1) {
        return;
      }

      int iPanelIndex = -1;

      string sPanelName = (sNodeName.Length > 0 ? sNodeName : string.Empty);

      for (int i = 0; i < panels.Count; i++) {
        if (panels[i].panel.Name == sPanelName) {
          iPanelIndex = i;
          break;
        }
      }

      if (iPanelIndex >= 0) {

        // Reselecting the panel already shown returns at once and does not reload its data.
        if (visiblePanel == panels[iPanelIndex].panel) return;

        if (visiblePanel != null)
          visiblePanel.Visible = false;

        // panelLoaded also chooses which panels getDataFromDlg reads back, so a panel never shown
        // leaves its part of the config untouched on OK.
        if (!panels[iPanelIndex].panelLoaded && panels[iPanelIndex].node != null) {
          setDataToDlg(panels[iPanelIndex].node, true);
          panels[iPanelIndex].panelLoaded = true;
        }

        panels[iPanelIndex].panel.Visible = true;
        visiblePanel = panels[iPanelIndex].panel;
      }
      else if (visiblePanel != null) {
        visiblePanel.Visible = false;
        visiblePanel = null;
      }
    }

    /// <summary>
    /// bShowAllNodes shows hidden nodes too and turns on tree checkboxes, which deleteNode uses to
    /// collect checked nodes. The main root and the CAM root each become a top-level tree node.
    /// </summary>
    void createTreeViewNodes(bool bShowAllNodes) {
      TreeViewConfig.Dock = DockStyle.Fill;
      TreeViewConfig.CheckBoxes = bShowAllNodes;
      TreeViewConfig.Nodes.Clear();

      ItCfgNode rootNode = m_xConfig.rootNode;
      AddTreeNodesFromXMLNode(rootNode, bShowAllNodes);

      ItCfgNode camRootNode = m_xConfig.CamRootNode;
      AddTreeNodesFromXMLNode(camRootNode, bShowAllNodes);

      TreeViewConfig.ExpandAll();
      // The old tree nodes are gone, so the visible panel is hidden; callers that want a panel
      // shown set SelectedNode afterwards.
      displayPanel(string.Empty);
      TreeViewConfig.Scrollable = true;
    }

    /// <summary>
    /// The key and the text are both the localised "cfgNode" + name, so findNode and Nodes.Find
    /// search localised text.
    /// </summary>
    TreeNode AddTreeNodesFromXMLNode(ItCfgNode xmlNode, bool bShowAllNodes) {
      string rootNodeName = JalranixLocalisation.Localisation.Localise( _NodeTreePrefix + xmlNode.name );
      TreeNode nTreeView = TreeViewConfig.Nodes.Add(rootNodeName, rootNodeName);
      addNodes(nTreeView, xmlNode, bShowAllNodes);
      return nTreeView;
    }

    /// <summary>
    /// Builds a new menu for one tree node by copying the template items' names and localising
    /// their text by name. The Tag keeps the target node for the click handler. The menu goes into
    /// the components container, so it is disposed with the form.
    /// </summary>
    ContextMenuStrip getContextMenu(TreeNode node, ContextMenuStrip template, ToolStripItemClickedEventHandler handler) {
      var  contextMenuStrip  = new ContextMenuStrip(components);
      contextMenuStrip.Tag = node; // let save ref to node
      contextMenuStrip.ItemClicked += handler;
      foreach(ToolStripItem item in template.Items ) {
        var itemClone = new ToolStripMenuItem();
        itemClone.Name = item.Name;
        itemClone.Text = JalranixLocalisation.Localisation.Localise(item.Name);
        contextMenuStrip.Items.Add( itemClone );
      }
      return contextMenuStrip;
    }

    /// <summary>
    /// Tags the tree node with its config node and recurses into the children. When the config node
    /// names a panel, each ItPanelData with that name gets this node as its data source; if several
    /// config nodes share a panel name, the last one visited wins. Children named "#text" are XML
    /// text placeholders and are skipped.
    /// </summary>
    void addNodes(TreeNode nodeTreeView, ItCfgNode nodeXml, bool bShowAllNodes) {
      nodeTreeView.Tag = nodeXml;

      if (nodeXml.panelName.Length > 0) {
        foreach (ItPanelData pd in panels) {
          if(pd.panel.Name == nodeXml.panelName) {
           pd.node = nodeXml;
          }
        }
      }

      IList<ItCfgNode> allChildren = nodeXml.children();
      foreach (ItCfgNode nodeChild in allChildren) {
        var itcfg = nodeChild;
        if (itcfg != null &&
            ((!itcfg.hideThisAndChildren) || bShowAllNodes) &&
            itcfg.name != _XmlStringPLaceHolder) {

          if (!itcfg.hideThisAndChildren || bShowAllNodes) {
            string childName = JalranixLocalisation.Localisation.Localise( _NodeTreePrefix + itcfg.name );
            var childNode = nodeTreeView.Nodes.Add(childName, childName);
            addNodes(childNode, nodeChild, bShowAllNodes);
          }
        }
      }

    }

    /// <summary>
    /// When the selected node has no panel, the handler walks down through NextVisibleNode to the
    /// first node that has one and selects it. That selection raises AfterSelect again, and the
    /// second pass shows the panel. Example: a Wall node whose panelName was cleared passes the
    /// selection on to the next visible node below it that has a panel.
    /// </summary>
    private void TreeViewConfig_AfterSelect(object sender, TreeViewEventArgs e) {
      TreeNode node = e.Node;
      string sPanelName = string.Empty;

      sPanelName = getPanelName(e.Node);
      if (string.IsNullOrEmpty(sPanelName)) {
        node = e.Node.NextVisibleNode;
        while (node != null) {

          sPanelName = getPanelName(node);
          if (!string.IsNullOrEmpty(sPanelName)) {
            break;
          }

          node = node.NextVisibleNode;
        }
      }

      // If no node at or after the selection has a panel, nothing changes and the current panel
      // stays visible.
      if (node == null) {
        return;
      }

      if (!node.IsSelected) {
        TreeViewConfig.SelectedNode = node;
        return;
      }

      // The girder types panel is created on its first selection, with fixed location and size,
      // because its control is constructed with Doc. Adding it to panels with the selected config
      // node lets displayPanel find it and getDataFromDlg read it back later.
      if (string.Compare(sPanelName, "panelGirderTypes") == 0 && panelGirderTypes.isNull()) {
        usrCtrlGirderTypes = new ItUserControlGirderTypes(Doc) { Text = _UserCtrlGirderTypes, Location = new Point(0, 0), Size = new Size(800, 540) };
        panelGirderTypes = new Panel() { Text = "panelGirderTypes", Name = "panelGirderTypes", Location = new Point(11, 11), Size = new Size(800, 540) };
        panelGirderTypes.Controls.Add(usrCtrlGirderTypes);
        panelMain.Controls.Add(panelGirderTypes);
        panels.Add(new Jalranix.ZALRERIO.Config.ItPanelData(panelGirderTypes, node.Tag as ItCfgNode));

        ((IValidatable)usrCtrlGirderTypes).ValidatedEventHandler += userControl_Validated;
      }

      displayPanel(sPanelName);
    }

    /// <summary>
    /// Returns the node's own panelName. A hidden node, which appears only when all nodes are
    /// shown, gets the panel of its nearest ancestor that has one. A visible node with no panel
    /// gets an empty string, which makes AfterSelect move on.
    /// </summary>
    private string getPanelName(TreeNode node) {
      string sPanelName = string.Empty;
      if (node != null) {
        ItCfgNode itnode = node.Tag as ItCfgNode;
        if (itnode != null) {
          if (itnode.panelName.Length > 0) {
            sPanelName = itnode.panelName;
          }
          else if (itnode.hideThisAndChildren) {
            sPanelName = parentPanelName(itnode);
          }
        }
      }
      return sPanelName;
      
    }
    
    /// <summary>
    /// Starts the walk at the node itself, so a node with its own panel returns that panel; it
    /// returns an empty string when the root is passed without finding one.
    /// </summary>
    public string parentPanelName(ItCfgNode node) {
      ItCfgNode parent = node;

      while (parent != null && parent.panelName == string.Empty) {
        parent = parent.parent;
      }
      if (parent != null) {
        return parent.panelName;
      }
      return string.Empty;      
    }
    
    /// <summary>
    /// Panel data is copied into m_xConfig before the transaction starts, so the save or
    /// setConfigData call sees the edited values. After committing, the selected page path is
    /// stored and the recently used data is saved.
    /// </summary>
    private void cmdOk_Click( object sender, EventArgs e ) {
      getDataFromDlg();

      using (var actTrans = ItTransactionManager.Instance.start( Doc, JalranixLocalisation.Localisation.Localise( "transactionNameConfigData" ) )) {
        if (m_xConfig.originalFile != null) { //write it back to the origigen file
          m_xConfig.save(m_xConfig.originalFile);
        }
        else {  //only then replace it within the given revit file
          m_config.setConfigData(m_xConfig);
        }
        actTrans.commit();
      }

      this.DialogResult = DialogResult.OK;
      // Falls back to TopNode when nothing is selected; if both are null the stored page is left
      // unchanged.
      string lastUsedName = (TreeViewConfig.SelectedNode ?? TreeViewConfig.TopNode)?.FullPath;
      ItRecentlyUsed allReady = ItRecentlyUsed.getRecentlyUsedData();
      var dict = allReady.getLiveDict(_NodeConfiguration);
      if (lastUsedName != null) {
        dict[_NodeLastUsedPage] = lastUsedName;
      }
      allReady.saveRecentlyUsedData();
      Close();
    }

    /// <summary>
    /// If any node at or below the given node is checked, only the checked nodes are removed;
    /// otherwise the given node itself is removed.
    /// </summary>
    void deleteNode(TreeNode node) {
      //if some node are selected, then we just delete all of them
      List<TreeNode> selectedChildNodes = new List<TreeNode>();
      findSelectedChildNodes(node, selectedChildNodes);
      if (selectedChildNodes.Count > 0 ) {
        foreach(var childNode in selectedChildNodes) {
          removeNode(childNode);
        }
        return;
      }

      removeNode(node);
    }

    /// <summary>
    /// Removes the node from both the config and the tree. A hidden config node was edited through
    /// an ancestor's panel, so that ancestor's panel is refreshed with bSetData false.
    /// </summary>
    void removeNode(TreeNode node) {
      if(node.Tag == null) {
        return;
      }

      ItCfgNode nodeXml = node.Tag as ItCfgNode;
      if (nodeXml.isNull()) {
        return;
      }

      ItCfgNode parentXml = null;
      if (nodeXml != null) {
        if (nodeXml.hideThisAndChildren) {
          parentXml = nodeXml.parent;
        }
        nodeXml.remove();
      }
      node.Remove();

      //if the parent need to be update we do it here
      while( parentXml.isNotNull() && parentXml.panelName == String.Empty) {
        parentXml = parentXml.parent;
      }
      if (parentXml != null && parentXml.panelName != String.Empty) {
        setDataToDlg(parentXml, false);
      }
    }

    /// <summary>
    /// A checked node is collected without descending into it, because removing it also removes its
    /// subtree.
    /// </summary>
    void findSelectedChildNodes(TreeNode node, List<TreeNode> selectedChildNodes) {
      if (node.Checked) {
        selectedChildNodes.Add(node);
        return;
      }

      foreach(TreeNode child in node.Nodes) {
        findSelectedChildNodes(child, selectedChildNodes);
      }
    }
    void exportNode(TreeNode node) {
      exportConfig(node);
    }

    /// <summary>
    /// Writes only the selected node's config subtree to the chosen file. The start folder and file
    /// name come from ItGlobals. Nothing is written when the dialog is cancelled or the node has no
    /// config tag.
    /// </summary>
    private void exportConfig(TreeNode node) {
      SaveFileDialog dlg = new SaveFileDialog();
      dlg.Title = JalranixLocalisation.Localisation.Localise( "cfgSaveFileDialogTitle" );
      dlg.InitialDirectory = ItGlobals.configPath;
      dlg.FileName = ItGlobals.configFileName;
      dlg.Filter = JalranixLocalisation.Localisation.Localise( "cfgFileDialogFilter" );

      if (dlg.ShowDialog() == DialogResult.OK) {
        if (node.Tag != null) {
          ItCfgNode nodeXml = node.Tag as ItCfgNode;
          nodeXml?.save(dlg.FileName);
        }
      }
    }

    /// <summary>
    /// Loads the file into a clone and checks it with a fresh ItConfig.update(false) before
    /// anything changes. Only on success does the clone replace m_xConfig, and the dialog is then
    /// rebuilt with the previous selection restored by path. The node only has to carry a tag; the
    /// whole config is replaced, not just that node.
    /// </summary>
    private void importNode(TreeNode node) {
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.Title = JalranixLocalisation.Localisation.Localise("cfgOpenFileDialogTitle");
      dlg.InitialDirectory = ItGlobals.configPath;
      dlg.FileName = ItGlobals.configFileName;
      dlg.Filter = JalranixLocalisation.Localisation.Localise( "cfgFileDialogFilter" );
      dlg.CheckFileExists = true;

      if (dlg.ShowDialog() == DialogResult.OK) {
        if (node.Tag != null) {
          bool loadOK;
          try {
            var fileName = dlg.FileName;
            // Cleared on the current config before cloning, so the clone also starts with
            // commitOnUnload false.
            m_xConfig.commitOnUnload = false;
            var xCfg = m_xConfig.clone();
            loadOK = xCfg.loadXmlFromFile(fileName, false);

            ItConfig config = new ItConfig(m_doc);
            loadOK = loadOK && config.update(xCfg, false);
            if (loadOK) {
              m_xConfig = xCfg;
              string name = (TreeViewConfig.SelectedNode ?? TreeViewConfig.TopNode ).FullPath;
              reInitDialog();
              TreeViewConfig.SelectedNode = TreeViewConfig.findNode(name) ?? TreeViewConfig.TopNode;
            }

          }
          catch (Exception ) { loadOK = false;} //we can catch any ex and show msgbox as well, as below
          // A false result and an exception both end in the same error box, and m_xConfig stays as
          // it was.
          if (!loadOK) {
            System.Windows.Forms.MessageBox.Show( _lclErrorOnImportConfig, _lclErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error );
          }
        }
      }
    }

    /// <summary>
    /// Runs in a single transaction. It first asks whether to save current edits; Yes collects and
    /// saves them the same way OK does, and commitOnUnload follows the answer. An optional file is
    /// then loaded into m_xConfig and applied with update(true). Afterwards every panel is marked
    /// unloaded and the tree is rebuilt.
    /// </summary>
    private void cmdOpen_Click(object sender, EventArgs e) {
      using (var actTrans = ItTransactionManager.Instance.start( Doc, JalranixLocalisation.Localisation.Localise( "transactionNameConfigData" ) )) {
        DialogResult result = System.Windows.Forms.MessageBox.Show(_lclMsgSaveConfig,
            this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (result == DialogResult.Yes) {
          getDataFromDlg();

          if (m_xConfig.originalFile != null) { //write it back to the origigen file
            m_xConfig.save(m_xConfig.originalFile);
          }
          else {  //only then replace it within the given revit file
            m_config.setConfigData(m_xConfig);
          }
        }
        m_xConfig.commitOnUnload = result == DialogResult.Yes;

        OpenFileDialog dlg = new OpenFileDialog();
        dlg.Title = JalranixLocalisation.Localisation.Localise( "cfgOpenFileDialogTitle" );
        dlg.InitialDirectory = ItGlobals.configPath;
        dlg.FileName = ItGlobals.configFileName;
        dlg.Filter = JalranixLocalisation.Localisation.Localise( "cfgFileDialogFilter" );

        if (dlg.ShowDialog() == DialogResult.OK) {
          m_xConfig.loadXmlFromFile(dlg.FileName, false);
          m_config.update(m_xConfig, true);
        }

        actTrans.commit();
      }

      foreach(var item in panels) {
        item.panelLoaded = false;
      }

      createTreeViewNodes(false);
      this.Text = JalranixLocalisation.Localisation.Localise( "cfgDialogTitle" );
    }

    /// <summary>
    /// Rebuilds the tree in the other mode; checking the box shows hidden nodes with checkboxes.
    /// </summary>
    private void chkExpandAllNodes_CheckedChanged(object sender, EventArgs e) {
      TreeViewConfig.Nodes.Clear();
      createTreeViewNodes(chkExpandAllNodes.Checked);
    }

    /// <summary>
    /// Sends a config node to the control that owns its panel; bSetData false is the refresh mode
    /// used by removeNode. There are two separate chains, one for wall panels and one for
    /// everything else, and a wall panel name matches nothing in the second chain. panelGDSElement
    /// reaches setElementDataToDlg, whose switch has no GDS case, so nothing is loaded for it.
    /// </summary>
    void setDataToDlg(ItCfgNode node, bool bSetData = true) {
      if (node.panelName == null) {
        return;
      }

      //WALL
      if (node.panelName == "panelSDWElement") {
        setElementDataToDlg(node, ProductType.SDW, bSetData);
      }
      else if (node.panelName == "panelSDWSplitting") {
        setSplittingDataToDlg(node, ProductType.SDW, bSetData);
      }
      else if (node.panelName == "panelShopDrawingSDW") {
        setShopDrawingDataToDlg(node, ProductType.SDW, bSetData);
      }
      else if (node.panelName == "panelSDWReinforcementTypes") {
        setReinfTypes(userControlReinfTypesSDW, ProductType.SDW, bSetData);
      }
      else if (node.panelName == "panelReinfTypeDefaultSDW") {
        setDefaultReinfTypes(userControlDefaultReinfTypesSDW, node, ProductType.SDW, bSetData);
      }
      else if (node.panelName == "panelSWWElement") {
        setElementDataToDlg(node, ProductType.SWW, bSetData);
      }
      else if (node.panelName == "panelSWWSplitting") {
        setSplittingDataToDlg(node, ProductType.SWW, bSetData);
      }
      else if (node.panelName == "panelSWWShopDrawing") {
        setShopDrawingDataToDlg(node, ProductType.SWW, bSetData);
      }
      else if (node.panelName == "panelSWWReinforcementTypes") {
        setReinfTypes(userControlReinfTypesSWW, ProductType.SWW, bSetData);
      }
      else if (node.panelName == "panelReinfTypeDefaultSWW") {
        setDefaultReinfTypes(userControlDefaultReinfTypesSWW, node, ProductType.SWW, bSetData);
      }
      else if (node.panelName == "panelDBWElement") {
        setElementDataToDlg(node, ProductType.DBW, bSetData);
      }
      else if (node.panelName == "panelDBWSplitting") {
        setSplittingDataToDlg(node, ProductType.DBW, bSetData);
      }
      else if (node.panelName == "panelDBWShopDrawing") {
        setShopDrawingDataToDlg(node, ProductType.DBW, bSetData);
      }
      else if (node.panelName == "panelDBWReinforcementTypes") {
        setReinfTypes(userControlReinfTypesDBW, ProductType.DBW, bSetData);
      }
      else if (node.panelName == "panelReinfTypeDefaultDBW") {
        setDefaultReinfTypes(userControlDefaultReinfTypesDBW, node, ProductType.DBW, bSetData);
      }
      //SLAB
      if (node.panelName == "panelSDSElement") {
        setElementDataToDlg(node, ProductType.SDS, bSetData);
      }
      else if (node.panelName == "panelSDSSplitting") {
        setSplittingDataToDlg(node, ProductType.SDS, bSetData);
      }
      else if (node.panelName == "panelSDSShopDrawing") {
        setShopDrawingDataToDlg(node, ProductType.SDS, bSetData);
      }
      else if (node.panelName == "panelSDSReinforcementTypes") {
        // For SDS and GDS, setReinfTypes fills the area reinforcement controls directly, so the
        // control passed in is not used.
        setReinfTypes(userControlReinfTypesSDW, ProductType.SDS, bSetData);
      }
      else if (node.panelName == "panelGDSElement") {
        setElementDataToDlg(node, ProductType.GDS, bSetData);
      }
      else if (node.panelName == "panelGDSSplitting") {
        setSplittingDataToDlg(node, ProductType.GDS, bSetData);
      }
      else if (node.panelName == "panelGDSShopDrawing") {
        setShopDrawingDataToDlg(node, ProductType.GDS, bSetData);
      }
      else if (node.panelName == "panelGDSReinforcementTypes") {
        setReinfTypes(userControlReinfTypesSDW, ProductType.GDS, bSetData);
      }
      else if (node.panelName == "panelHCSSplitting") {
        setSplittingDataToDlg(node, ProductType.HCS, bSetData);
      }
      else if (node.panelName == "panelShopDrawingHCS") {
        setShopDrawingDataToDlg(node, ProductType.HCS, bSetData);
      }
      else if (node.panelName == "panelBuiltInPartsAnnotation") {
        userControlBuiltInPartsAnnotations.initDialog(Doc, node);
        setAnnotationParamDatoToDlg( node );
      }
      else if (node.panelName == "panelBuiltInPartsDimensioning") {
        userControlBuiltInPartsDimensioning.initDialog(Doc, node);
      }

      //Project - Data
      else if (node.panelName == "panelGeneralWall") {
        userControlPositioningWall.initDialog(Doc, node);
      }
      else if (node.panelName == "panelGeneralSlab") {
        userControlPositioningSlab.initDialog(Doc, node);
      }

      else if (node.panelName == "panelHCSGeneral") {
        userControlHCSPositioningPT.initDialog(Doc, node);
      }
      else if (node.panelName == "panelSDSGeneral") {
        userControlSDSPositioningPT.initDialog(Doc, node);
      }
      else if (node.panelName == "panelGDSGeneral") {
        userControlGDSPositioningPT.initDialog(Doc, node);
      }
      else if (node.panelName == "panelSDWGeneral") {
        userControlSDWPositioningPT.initDialog(Doc, node);
      }
      else if (node.panelName == "panelSWWGeneral") {
        userControlSWWPositioningPT.initDialog(Doc, node);
      }
      else if (node.panelName == "panelDBWGeneral") {
        userControlDBWPositioningPT.initDialog(Doc, node);
      }
      
      else if (node.panelName == "panelGirderTypes") {
        usrCtrlGirderTypes.initDialog(Doc, node);
      }

      else if (node.panelName == "panelUnitechnik52") {
        userControlUnitechnik52.load(node, Doc);
      }
      else if (node.panelName == "panelUnitechnik60") {
        userControlUnitechnik60.load(node, Doc);
      }

      else if (node.panelName == "panelPXML") {
        userControlPXML.load(node, Doc);
      }
      else if (node.panelName == "panelUXML") {
        userControlUXML.load(node, Doc);
      }

    }

    /// <summary>
    /// Keeps the node so that getAnnotationParamDataFromDlg writes back to the same node. It reads
    /// the four child values FarFace, NearFace, FirstShell and SecondShell into the labelled text
    /// boxes.
    /// </summary>
    private void setAnnotationParamDatoToDlg( ItCfgNode node ) {
      m_annotationNode = node;
      lblParamTextFarFace.StringValue = node["FarFace"].value;
      lblParamTextNearFace.StringValue = node["NearFace"].value;
      lblParamTextFirstShell.StringValue = node["FirstShell"].value;
      lblParamTextSecondShell.StringValue = node["SecondShell"].value;
    }

    /// <summary>
    /// Only SDW and SWW have connection controls; DBW and SDS load lifters only, and other product
    /// types load nothing.
    /// </summary>
    private void setElementDataToDlg(ItCfgNode node, ProductType productType, bool bSetData) {
      switch (productType) {
        case ProductType.SDW:
          userControlLiftersSDW.initDialog(Doc, productType, node, bSetData);
          userControlConnectionsSDW.initDialog(Doc, productType, node, bSetData);
          break;
        case ProductType.SWW:
          userControlLiftersSWW.initDialog(Doc, productType, node, bSetData);
          userControlConnectionsSWW.initDialog(Doc, productType, node, bSetData);
          break;
        case ProductType.DBW:
          userControlLiftersDBW.initDialog(Doc, productType, node, bSetData);
          break;
        case ProductType.SDS:
          userControlLiftersSDS.initDialog(Doc, productType, node, bSetData);
          break;
      }
    }

    private void setSplittingDataToDlg(ItCfgNode node, ProductType productType, bool bSetData) {
      switch (productType) {
        case ProductType.SDW:
          itUserControlSplittingWallSD.load(Doc, node);
          break;
        case ProductType.SWW:
          itUserControlSplittingWallSW.load(Doc, node);
          break;
        case ProductType.DBW:
          itUserControlSplittingWallDB.load(Doc, node);
          // After loading, the DBW gap height field is relabelled with the localised "BottomGap"
          // text.
          itUserControlSplittingWallDB.itUserControlSplitting.itUserControlGapHeight.LabelText = JalranixLocalisation.Localisation.Localise("BottomGap");
          break;
        case ProductType.SDS:
          itUserControlSplittingSlabSD.load(Doc, node);
          break;
        case ProductType.GDS:
          itUserControlSplittingSlabGD.load(Doc, node);
          break;
        case ProductType.HCS:
          userControlSplittingSlabHC.load(m_doc, node);
          break;
      }
    }

    private void setShopDrawingDataToDlg(ItCfgNode node, ProductType productType, bool bSetData) {
      switch (productType) {
        case ProductType.SDW:
          userControlSDWShopDrawing.load(Doc, node, productType);
          break;
        case ProductType.SWW:
          userControlSWWShopDrawing.load(Doc, node, productType);
          break;
        case ProductType.DBW:
          userControlDBWShopDrawing.load(Doc, node, productType);
          break;
        case ProductType.SDS:
          userControlSDSShopDrawing.load(Doc, node, productType);
          break;
        case ProductType.HCS:
          userControlHCSShopDrawing.load(Doc, node, productType);
          break;
        case ProductType.GDS:
          userControlGDSShopDrawing.load(Doc, node, productType);
          break;
      }
    }

    /// <summary>
    /// Does nothing in refresh mode. The data comes from the product's reinforcement base path
    /// under the root config, not from the tree node, and a missing base node stops the method.
    /// </summary>
    private void setReinfTypes(ItUserControlReinfTypes userControlReinfTypes, ProductType productType, bool bSetData) {

      if (!bSetData)    
        return;

      var rootNode = m_xConfig.rootNode;

      var nodeReinfType = rootNode[ItConfig.getBasePathReinfTypes(productType)];
      if (nodeReinfType == null)
        return;

      switch (productType) {
        case ProductType.SDS: {
          var nodeReinfTypeArea = nodeReinfType[ItConfig.getSubPathReinfTypes(Jalranix.ZALRERIO.Reinforcement.ReinforcementType.SlabArea)];
          userControlReinfTypeAreaSDS.initDialog(Doc, nodeReinfTypeArea, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.SlabArea, ProductType.SDS);
          break;
        }
        case ProductType.GDS: {
          var nodeReinfTypeArea = nodeReinfType[ItConfig.getSubPathReinfTypes(Jalranix.ZALRERIO.Reinforcement.ReinforcementType.SlabArea)];
          userControlReinfTypesAreaGDS.initDialog(Doc, nodeReinfTypeArea, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.SlabArea, ProductType.GDS);
          break;
        }
        case ProductType.SDW:
        case ProductType.SWW:
        case ProductType.DBW:
          userControlReinfTypes.initDialog(Doc, nodeReinfType, productType);
          break;
      }
    }

    /// <summary>
    /// Parses the node into an ItDefReinfTypesWall and passes it to the control together with the
    /// product's reinforcement types node.
    /// </summary>
    private void setDefaultReinfTypes(ItUserControlDefaultReinfTypes userControlDefReinfTypes, ItCfgNode nodeDefReinfTypes, ProductType productType, bool bSetData) {
      if (!bSetData || nodeDefReinfTypes.isNull())
        return;

      var rootNode = m_xConfig.rootNode;
      var nodeReinfType = rootNode[ItConfig.getBasePathReinfTypes(productType)];

      var defReinfTypes = new Jalranix.ZALRERIO.Reinforcement.ItDefReinfTypesWall();
      defReinfTypes.readFromConfig(nodeDefReinfTypes);

      userControlDefReinfTypes.initDialog(Doc, nodeReinfType, defReinfTypes, productType);
    }

    /// <summary>
    /// A node with bSetData enables the box and checks it from valueAsBool. A null node clears the
    /// text and disables the box. A node with bSetData false leaves the box unchanged.
    /// </summary>
    public static void setCheckBox(CheckBox checkBox, ItCfgNode node, bool bSetData) {
      if (node != null && bSetData) {
        checkBox.Enabled = true;
        checkBox.Checked = node.valueAsBool;
      }
      else if (node == null) {
        checkBox.Text = String.Empty;
        checkBox.Enabled = false;
      }
    }

    /// <summary>
    /// Rebuilds the items. For nodes named CenterOfGravityDisplayFamily or FamilyName with
    /// showNoSelection set, the no-selection entry is added first at index 0. A matching value is
    /// selected; otherwise index 0 is selected when showNoSelection is set. A null node empties and
    /// disables the combo. The path also becomes the tooltip.
    /// </summary>
    public static void setComboBox(CustomComboBox comboBox, List<string> listItems, ItCfgNode node, bool bSetData, string path, bool bLocalize = false, bool showNoSelection = true) {
      Jalranix.ZALRERIO.ItDebug.assert(string.IsNullOrWhiteSpace(path) || System.IO.Directory.Exists(path), "Directory " + path + " doesn't exist.");
      comboBox.Items.Clear();

      switch (node?.name) {
        case "CenterOfGravityDisplayFamily":
        case "FamilyName":
          if (showNoSelection) {
            comboBox.Items.Add(_cfgNoSelection);
          }

          break;
      }
      
      if (node != null && bSetData) {
        comboBox.Enabled = true;

        addItemsToCombobox(listItems, bLocalize, comboBox);

        int iIndex = -1;
        // An empty node value counts as a match at index 0. Example: an empty FamilyName selects
        // the no-selection entry that was added first.
        bool bSelect = comboContainsValue(comboBox, node, out iIndex);
        if (bSelect && iIndex < comboBox.Items.Count) {
          comboBox.SelectedIndex = iIndex;
        }
        else if (showNoSelection && comboBox.Items.Count > 0) {
          comboBox.SelectedIndex = 0;
        }
      }
      else if (node == null) {
        comboBox.Text = string.Empty;
        comboBox.Enabled = false;
      }

      ToolTip toolTip = new ToolTip();
      toolTip.SetToolTip(comboBox, path);
    }

    /// <summary>
    /// Compares the node value with each ItComboboxItemCfg's val() and with each plain string item,
    /// case-sensitively, and returns the first match; index stays 0 when nothing matches.
    /// </summary>
    private static bool comboContainsValue(CustomComboBox comboBox, ItCfgNode node, out int index) {
      index = 0;

      string sNodeValue = node.value;

      if (string.IsNullOrEmpty(sNodeValue)) {
        return true;
      }

      foreach (var item in comboBox.Items) {
        var cbItem = item as ItComboboxItemCfg;
        if (cbItem.isNotNull()) {
          string sType = cbItem.val();
          if (sNodeValue.Equals(sType)) {
            index = comboBox.Items.IndexOf(cbItem);
            return true;
          }

        }
        var strItem = item as string;
        if (strItem.isNotNull() && sNodeValue.Equals(strItem)) {
          index = comboBox.Items.IndexOf(item);
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// With bLocalize set, each string is wrapped in ItComboboxItemCfg, and comboContainsValue
    /// matches those items through val().
    /// </summary>
    private static void addItemsToCombobox(List<string> listItems, bool bLocalize, CustomComboBox comboBox) {
      foreach (string sItem in listItems) {
        if (bLocalize) {
          var cbItem = new ItComboboxItemCfg( sItem );
          comboBox.Items.Add( cbItem );
        }
        else {
          comboBox.Items.Add(sItem);
        }
      }
    }

    /// <summary>
    /// Reloads the types of one family and then overrides the selection. With more than one item it
    /// picks index 1, with exactly one item index 0, and with none it leaves the combo as
    /// setComboBox left it. Example: three types select the second.
    /// </summary>
    public static void resetComboBox(DocumentWrapper doc, CustomComboBox comboBoxTypes, string sFamilyName, ItCfgNode nodeType, bool bProfile) {
      string path;
      List<string> listTypes = getFamilyTypes(doc, sFamilyName, bProfile, out path);
      setComboBox(comboBoxTypes, listTypes, nodeType, true, path);

      if (comboBoxTypes.Items.Count > 1) {
        comboBoxTypes.SelectedIndex = 1;
      }
      else if (comboBoxTypes.Items.Count == 1) {
        comboBoxTypes.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// An empty name list disables both combos. Otherwise the name combo is filled from the
    /// FamilyName node, and the type combo is filled with the types of whatever family text the
    /// name combo then shows. sPath is overwritten by getFamilyTypes and used for the type combo's
    /// tooltip.
    /// </summary>
    public static void setComboBoxFamily(DocumentWrapper doc, CustomComboBox comboBoxNames, CustomComboBox comboBoxTypes, List<string> listNames, ItCfgNode node, ProductType productType, bool bSetData, bool bProfile, string sPath, bool showNoSelection = true ) {

      if (listNames.none()) {
        comboBoxNames.Enabled = listNames.any();
        comboBoxTypes.Enabled =  comboBoxNames.Enabled;
        return;
      }

      setComboBox(comboBoxNames, listNames, node["FamilyName"], bSetData, sPath, false, showNoSelection);
      List<string> listTypes = getFamilyTypes(doc, comboBoxNames.Text, bProfile, out sPath);
      setComboBox(comboBoxTypes, listTypes, node["FamilyType"], bSetData, sPath);
    }

    /// <summary>
    /// Reads back only the panels marked loaded, dispatching by panel name. The general Wall and
    /// Slab panels use the ElementType overload, and the product panels use the ProductType
    /// overloads.
    /// </summary>
    void getDataFromDlg() {
      var panelsLoaded = from data in panels
                         where data.panelLoaded
                         select data;

      foreach (var item in panelsLoaded) {
        //WALL -----------------------------------------
        if (item.panel.Name == "panelGeneralWall") {
          getGeneralDataFromDlg(ElementType.Wall);
        }

        else if (item.panel.Name == "panelSDWGeneral") {
          getGeneralDataFromDlg(ProductType.SDW);
        }
        else if (item.panel.Name == "panelSDWElement") {
          getElementDataFromDlg(ProductType.SDW);
        }
        else if (item.panel.Name == "panelSDWSplitting") {
          getSplittingDataFromDlg(ProductType.SDW);
        }
        else if (item.panel.Name == "panelShopDrawingSDW") {
          getShopDrawingDataFromDlg(ProductType.SDW);
        }
        else if (item.panel.Name == "panelSDWReinforcementTypes") {
          getReinfTypeDefinitionenFromDlg(ProductType.SDW);
        }
        else if (item.panel.Name == "panelReinfTypeDefaultSDW") {
          getReinfTypeDefaultsFromDlg(ProductType.SDW);
        }

        else if (item.panel.Name == "panelSWWGeneral") {
          getGeneralDataFromDlg(ProductType.SWW);
        }
        else if (item.panel.Name == "panelSWWElement") {
          getElementDataFromDlg(ProductType.SWW);
        }
        else if (item.panel.Name == "panelSWWSplitting") {
          getSplittingDataFromDlg(ProductType.SWW);
        }
        else if (item.panel.Name == "panelSWWShopDrawing") {
          getShopDrawingDataFromDlg(ProductType.SWW);
        }
        else if (item.panel.Name == "panelSWWReinforcementTypes") {
          getReinfTypeDefinitionenFromDlg(ProductType.SWW);
        }
        else if (item.panel.Name == "panelReinfTypeDefaultSWW") {
          getReinfTypeDefaultsFromDlg(ProductType.SWW);
        }

        else if (item.panel.Name == "panelDBWGeneral") {
          getGeneralDataFromDlg(ProductType.DBW);
        }
        else if (item.panel.Name == "panelDBWElement") {
          getElementDataFromDlg(ProductType.DBW);
        }
        else if (item.panel.Name == "panelDBWSplitting") {
          getSplittingDataFromDlg(ProductType.DBW);
        }
        else if (item.panel.Name == "panelDBWShopDrawing") {
          getShopDrawingDataFromDlg(ProductType.DBW);
        }
        else if (item.panel.Name == "panelDBWReinforcementTypes") {
          getReinfTypeDefinitionenFromDlg(ProductType.DBW);
        }
        else if (item.panel.Name == "panelReinfTypeDefaultDBW") {
          getReinfTypeDefaultsFromDlg(ProductType.DBW);
        }
        //SLAB ------------------------------------------------
        else if (item.panel.Name == "panelGeneralSlab") {
          getGeneralDataFromDlg(ElementType.Slab);
        }
        
        else if (item.panel.Name == "panelSDSGeneral") {
          getGeneralDataFromDlg(ProductType.SDS);
        }
        else if (item.panel.Name == "panelSDSElement") {
          getElementDataFromDlg(ProductType.SDS);
        }
        else if (item.panel.Name == "panelSDSSplitting") {
          getSplittingDataFromDlg(ProductType.SDS);
        }
        else if (item.panel.Name == "panelSDSShopDrawing") {
          getShopDrawingDataFromDlg(ProductType.SDS);
        }
        else if (item.panel.Name == "panelSDSReinforcementTypes") {
          getReinfTypeDefinitionenFromDlg(ProductType.SDS);
        }

        else if (item.panel.Name == "panelGDSGeneral") {
          getGeneralDataFromDlg(ProductType.GDS);
        }
        else if( item.panel.Name == "panelGDSElement") {
          getElementDataFromDlg(ProductType.GDS);
        }
        else if (item.panel.Name == "panelGDSSplitting") {
          getSplittingDataFromDlg(ProductType.GDS);
        }
        else if (item.panel.Name == "panelGDSShopDrawing") {
          getShopDrawingDataFromDlg(ProductType.GDS);
        }
        else if (item.panel.Name == "panelGDSReinforcementTypes") {
          getReinfTypeDefinitionenFromDlg(ProductType.GDS);
        }

        else if (item.panel.Name == "panelHCSGeneral") {
          getGeneralDataFromDlg(ProductType.HCS);
        }
        else if (item.panel.Name == "panelHCSSplitting") {
          getSplittingDataFromDlg(ProductType.HCS);
        }
        else if (item.panel.Name == "panelShopDrawingHCS") {
          getShopDrawingDataFromDlg(ProductType.HCS);
        }
        else if (item.panel.Name == "panelBuiltInPartsAnnotation") {
          userControlBuiltInPartsAnnotations.getDataFromDlg();
          getAnnotationParamDataFromDlg();
        }
        else if (item.panel.Name == "panelBuiltInPartsDimensioning") {
          userControlBuiltInPartsDimensioning.getDataFromDlg();
        }
        else if (item.panel.Name == "panelGirderTypes") {
          usrCtrlGirderTypes.getDataFromDlg();
        }
        else if (item.panel.Name == "panelUnitechnik52") {
          userControlUnitechnik52.getDataFromDlg();
        }
        else if (item.panel.Name == "panelUnitechnik60") {
          userControlUnitechnik60.getDataFromDlg();
        }
        else if( item.panel.Name == "panelPXML") {
          userControlPXML.getDataFromDlg();
        }
        else if (item.panel.Name == "panelUXML") {
          userControlUXML.getDataFromDlg();
        }
      }
    }

    /// <summary>
    /// Writes back to the node stored when the annotation panel was loaded; if that panel was never
    /// loaded the node is null and nothing is written.
    /// </summary>
    private void getAnnotationParamDataFromDlg() {
      if(m_annotationNode.isNull()) {
        return;
      }
      m_annotationNode["FirstShell"].value = lblParamTextFirstShell.StringValue;
      m_annotationNode["SecondShell"].value = lblParamTextSecondShell.StringValue;
      m_annotationNode["FarFace"].value = lblParamTextFarFace.StringValue;
      m_annotationNode["NearFace"].value = lblParamTextNearFace.StringValue;
    }

    private void getGeneralDataFromDlg(ElementType type) {
      switch(type) {
        case ElementType.Wall: { userControlPositioningWall.getDataFromDlg();  break; }
        case ElementType.Slab: { userControlPositioningSlab.getDataFromDlg();  break; }
      }
    }

    private void getGeneralDataFromDlg(ProductType productType) {
      switch(productType) {
        case ProductType.HCS: {
          userControlHCSPositioningPT.getDataFromControl(); break;
        }
        case ProductType.SDS: {
          userControlSDSPositioningPT.getDataFromControl(); break;
        }
        case ProductType.GDS: {
          userControlGDSPositioningPT.getDataFromControl(); break;
        }
        case ProductType.SDW: {
          userControlSDWPositioningPT.getDataFromControl(); break;
        }
        case ProductType.SWW: {
          userControlSWWPositioningPT.getDataFromControl(); break;
        }
        case ProductType.DBW: {
          userControlDBWPositioningPT.getDataFromControl(); break;
        }
      }
    }

    private void getElementDataFromDlg(ProductType productType) {
      switch (productType) {
        case ProductType.SDW: {
          userControlLiftersSDW.getDataFromDlg();
          userControlConnectionsSDW.getDataFromDlg();
          break;
        }
        case ProductType.SWW: {
          userControlLiftersSWW.getDataFromDlg();
          userControlConnectionsSWW.getDataFromDlg();
          break;
        }
        case ProductType.DBW: {
          userControlLiftersDBW.getDataFromDlg();
          break;
        }
        case ProductType.SDS: {
          userControlLiftersSDS.getDataFromDlg();
          break;
        }
        // note, there are no lifter params for HCS or GDS anymore
      }
    }

    /// <summary>
    /// The controls write into the "&lt;product base path&gt;/Splitting" node; when that node is
    /// missing, nothing is written.
    /// </summary>
    private void getSplittingDataFromDlg(ProductType productType) {
      var propPath = ItConfig.formatConfigNodePath(ItConfig.getBasePathForProduct(productType), "Splitting");
      var splittingNode = m_xConfig.rootNode[propPath];
      if (splittingNode == null) {
        return;
      }

      switch (productType) {
        case ProductType.SDW:
          itUserControlSplittingWallSD.btnOk_Click(Doc, splittingNode);
          break;
        case ProductType.SWW:
          itUserControlSplittingWallSW.btnOk_Click(Doc, splittingNode);
          break;
        case ProductType.DBW:
          itUserControlSplittingWallDB.btnOk_Click(Doc, splittingNode);
          break;
        case ProductType.SDS:
          itUserControlSplittingSlabSD.btnOk_Click(Doc, splittingNode);
          break;
        case ProductType.GDS:
          itUserControlSplittingSlabGD.btnOk_Click(Doc, splittingNode);
          break;
        case ProductType.HCS:
          userControlSplittingSlabHC.GetSplittingData(splittingNode);
          break;
      }
    }

    /// <summary>
    /// Every shop drawing control writes into the product's shop drawing node; when that node is
    /// missing, nothing is written.
    /// </summary>
    private void getShopDrawingDataFromDlg(ProductType productType) {
      var propPath = ItConfig.getShopDrawingPathForProduct(productType);
      var shdwDetailingNode = m_xConfig.rootNode[propPath];
      if (shdwDetailingNode == null) {
        return;
      }

      var templateNode = shdwDetailingNode["Template"];
      var cogVisibility = shdwDetailingNode["CenterOfGravityDisplayFamily"];

      switch (productType) {
        case ProductType.SDW:
          userControlSDWShopDrawing.btnOk_Click(Doc, shdwDetailingNode, productType);
          break;
        case ProductType.SWW:
          userControlSWWShopDrawing.btnOk_Click(Doc, shdwDetailingNode, productType);
          break;
        case ProductType.DBW:
          userControlDBWShopDrawing.btnOk_Click(Doc, shdwDetailingNode, productType);
          break;
        case ProductType.SDS:
          userControlSDSShopDrawing.btnOk_Click(Doc, shdwDetailingNode, productType);
          break;
        case ProductType.HCS:
          userControlHCSShopDrawing.btnOk_Click(Doc, shdwDetailingNode, productType);
          break;
        case ProductType.GDS:
          userControlGDSShopDrawing.btnOk_Click(Doc, shdwDetailingNode, productType);
          break;
      }
    }

    private void getReinfTypeDefinitionenFromDlg(ProductType productType) {
    }

    /// <summary>
    /// Only wall products are handled. A fresh defaults object is filled by the matching control
    /// and written to the product's default reinforcement path; other product types write nothing.
    /// </summary>
    private void getReinfTypeDefaultsFromDlg(ProductType productType) {
      if (productType.isWall()) {
        var defReinfTypeWall = new Jalranix.ZALRERIO.Reinforcement.ItDefReinfTypesWall();

        switch (productType) {
          case ProductType.SDW: userControlDefaultReinfTypesSDW.getDataFromDlg(defReinfTypeWall); break;
          case ProductType.SWW: userControlDefaultReinfTypesSWW.getDataFromDlg(defReinfTypeWall); break;
          case ProductType.DBW: userControlDefaultReinfTypesDBW.getDataFromDlg(defReinfTypeWall); break;
        }

        defReinfTypeWall.writeToConfig(m_xConfig.rootNode[ItConfig.getBasePathDefReinfTypes(productType)]);
      }
    }

    /// <summary>
    /// Writes the name and type combos back to the FamilyName and FamilyType children; the
    /// no-selection text is stored as an empty string, and a missing child is skipped.
    /// </summary>
    public static void getComboBoxFamily(ItCfgNode node, CustomComboBox comboBoxName, CustomComboBox comboBoxType) {
      ItCfgNode nodeItem;

      nodeItem = node["FamilyName"];
      if (nodeItem != null) {
        if (comboBoxName.Text == _cfgNoSelection) {
          nodeItem.value = string.Empty;
        }
        else {
          nodeItem.value = comboBoxName.Text;
        }
      }

      nodeItem = node["FamilyType"];
      if (nodeItem != null) {

        if (comboBoxType.Text == _cfgNoSelection) { //we cannot call getValueWithRespect2NoSelection(nodeItem, comboBoxType);
          nodeItem.value = string.Empty;            //as it would set the name of ref type as value, but this time an empty string should be used instead
        }
        else {
          nodeItem.value = comboBoxType.Text;
        }
      }
    }

    /// <summary>
    /// Stores the combo text in the node, except that the no-selection entry becomes an empty
    /// string; a null node or combo asserts and returns without writing.
    /// </summary>
    public static void getValueWithRespect2NoSelection(ItCfgNode node, CustomComboBox comboBox) {
      if (node.isNull()) {
        ItDebug.assert(false, "Cfg node is null");
        return;
      }

      if (comboBox.isNull()) {
        ItDebug.assert(false, "comboBox is null");
        return;
      }

      if (comboBox.Text == _cfgNoSelection) {
        node.value = String.Empty;
      }
      else {
        node.value = comboBox.Text;
      }
    }

    /// <summary>
    /// bProfile picks the FilledRegionTypes group; otherwise LiftingDevice is used. The lookup uses
    /// the static family list, and the hosting behaviour is discarded; sPath receives the family's
    /// path.
    /// </summary>
    public static List<string> getFamilyTypes(DocumentWrapper doc, string sFamilyName, bool bProfile, out string sPath) {
      Autodesk.Revit.DB.FamilyHostingBehavior fhb;
      return Jalranix.ZALRERIO.FamiliesProvider.GetFamilyTypes(doc, m_FamiliesList, sFamilyName, bProfile ? FamilyGroup.FilledRegionTypes : FamilyGroup.LiftingDevice, out fhb, out sPath);
    }

    /// <summary>
    /// Restores the cultures saved in the constructor, so code that runs after the dialog uses the
    /// original settings.
    /// </summary>
    private void ItDlgConfig_FormClosed(object sender, FormClosedEventArgs e) {
      System.Threading.Thread.CurrentThread.CurrentCulture = mOrigCulture;
      System.Threading.Thread.CurrentThread.CurrentUICulture = mOrigUICulture; 
    }

    /// <summary>
    /// Derives the product from the visible panel's name by substring, and the first match wins.
    /// Example: "panelSDSGeneral" fails the SDW, SWW, DBW, HCS and GDS checks and returns SDS. No
    /// visible panel or no match gives Unknown.
    /// </summary>
    protected ProductType productType() {
      if (visiblePanel.isNotNull()) {
        if (visiblePanel.Name.Contains(_PanelSDW)) {
          return ProductType.SDW;
        }
        else if (visiblePanel.Name.Contains(_PanelSWW)) {
          return ProductType.SWW;
        }
        else if (visiblePanel.Name.Contains(_PanelDBW)) {
          return ProductType.DBW;
        }
        else if (visiblePanel.Name.Contains(_PanelHCS)) {
          return ProductType.HCS;
        }
        else if (visiblePanel.Name.Contains(_PanelGDS)) {
          return ProductType.GDS;
        }
        else if (visiblePanel.Name.Contains(_PanelSDS)) {
          return ProductType.SDS;
        }
      }
      return ProductType.Unknown;
    }

    /// <summary>
    /// Fewer than two characters resets the search state. Otherwise it tries findNode first, then
    /// Nodes.Find over all levels, then findNodes. When the first findNodes hit has no panel and
    /// more hits exist, btnSearchNext_Click moves on to the next hit that has a panel.
    /// </summary>
    private void txtSearch_TextChanged(object sender, EventArgs e) {
      if (txtSearch.Text.Length < 2) {
        foundNodes = null;
        lastFoundIndex = -1;
        return;
      }

      // 1. search exact match
      TreeNode foundNode = TreeViewConfig.findNode(txtSearch.Text);

      // 2. search exact match
      if (foundNode.isNull()) {
        // Nodes.Find matches keys, and the keys equal the localised node text set when the tree
        // was built.
        foundNodes = TreeViewConfig.Nodes.Find(txtSearch.Text, true);
        if(foundNodes.any()) {
          foundNode = foundNodes.First();
          lastFoundIndex = 0;
        }
      }

      if(foundNode.isNull()) {
        foundNodes = TreeViewConfig.findNodes(txtSearch.Text, true);
        if(foundNodes.any()) {
          foundNode = foundNodes.First();
          lastFoundIndex = 0;
          var panelName = getPanelName(foundNode);
          if(string.IsNullOrWhiteSpace(panelName) && foundNodes.Length > 1) {
            btnSearchNext_Click(null, null);
            return;
          }
        }
      }

      if(foundNode.isNull()) {
        foundNodes = null;
        lastFoundIndex = -1;
      }

      if (foundNode != null) {
        TreeViewConfig.SelectedNode = foundNode;
      }

    }

    /// <summary>
    /// Steps cyclically through the hits and skips those without a panel. Example: three hits with
    /// lastFoundIndex 2 wrap to 0.
    /// </summary>
    private void btnSearchNext_Click(object sender, EventArgs e) {
      if (foundNodes.isNull()) {
        return;
      }

      lastFoundIndex++;
      if (lastFoundIndex >= foundNodes.Length) {
        lastFoundIndex = 0;
      }

      var firstFoundNode = lastFoundIndex;

      var foundNode = foundNodes[lastFoundIndex];
      var panelName = getPanelName(foundNode);
      while (string.IsNullOrWhiteSpace(panelName)) {
        lastFoundIndex++;
        if (lastFoundIndex >= foundNodes.Length) {
          lastFoundIndex = 0;
        }
        foundNode = foundNodes[lastFoundIndex];
        panelName = getPanelName(foundNode);

        // firstFoundNode is the first candidate index; arriving back at it ends the loop after one
        // full round, even if no hit has a panel.
        if (firstFoundNode == lastFoundIndex) {
          break;
        }
      }

      TreeViewConfig.SelectedNode = foundNode;
    }

    /// <summary>
    /// Every registered control reports here, and the whole form is re-checked to set the OK
    /// button's enabled state.
    /// </summary>
    public void userControl_Validated(object sender, System.EventArgs args) {
      ValidatableUserControl.ToggleControlEnableState(this, cmdOk);
    }

    /// <summary>
    /// Returns without changes if the families path dialog reports false. Otherwise it reloads the
    /// family list from the new path, builds new config data and stores it in the document in a
    /// transaction, then rebuilds the dialog and restores the selection by path. Edits not yet
    /// copied into the config are lost, because the config is replaced.
    /// </summary>
    private void OnClick(object sender, EventArgs e) {
      if(!DlgSyncFamilies.UpdateFamilyPathRegistryDlg(this.Handle)) {
        return;
      }

      lblDataFolder.Text = Jalranix.ZALRERIO.FamiliesProvider.GetFamiliesPath();

      m_FamiliesList.Clear();
      // Cleared before createConfigData assigns the new config through its out parameter.
      m_xConfig = null;
      m_FamiliesList = Jalranix.ZALRERIO.FileIO.RevitFamilies.SynchroniseContent(lblDataFolder.Text);

      using (var actTrans = ItTransactionManager.Instance.start( Doc, JalranixLocalisation.Localisation.Localise( "transactionNameZALRERIOUpdateConfig" )) ) {
        m_config.createConfigData(out m_xConfig);
        m_config.setConfigData(m_xConfig);
        actTrans.commit();
      }
      var sSelectedPath = (TreeViewConfig.SelectedNode ?? TreeViewConfig.TopNode).FullPath;
      reInitDialog();
      TreeViewConfig.SelectedNode = TreeViewConfig.findNode(sSelectedPath) ?? TreeViewConfig.TopNode;
    }

    /// <summary>
    /// Opens the localised help target with Process.Start.
    /// </summary>
    private void ItDlgConfig_HelpRequested(object sender, HelpEventArgs hlpevent) {
      System.Diagnostics.Process.Start(helpLink);
    }



  }
}
