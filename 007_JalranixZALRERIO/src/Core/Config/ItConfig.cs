using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Reinforcement;

namespace Jalranix.ZALRERIO.Config
{
  /// <summary>
  /// The configuration of a model: the tree kept in its ItConfigData on the project information,
  /// the paths of the product nodes in it, and the built-in reinforcement types.
  /// </summary>
  public partial class ItConfig
  {
    public ItConfig(Document doc)
    {
      this.doc = doc;
    }

    public Document doc { get; }

    static Element store(Document doc) => doc.ProjectInformation;

    static ItConfigData getData(Document doc)
    {
      return doc == null ? null : store(doc)?.load<ItConfigData>(ItConfigData.guid, true);
    }

    /// <summary>The model's configuration, or null when it has none.</summary>
    public static ItCfgNode getRoot(Document doc)
    {
      return getData(doc)?.root;
    }

    /// <summary>The node at the path in the model's configuration, or null.</summary>
    public static ItCfgNode getNode(Document doc, string path)
    {
      return getRoot(doc)?[path];
    }

    /// <summary>The node of a product's splitting settings of that name, or null.</summary>
    public static ItCfgNode getSplittingNode(Document doc, ProductType productType, string name)
    {
      return getNode(doc, formatConfigNodePath(getBasePathForProduct(productType), "Splitting", name));
    }

    /// <summary>The path of the non-empty parts, separated by '/'.</summary>
    public static string formatConfigNodePath(params string[] parts)
    {
      return string.Join("/", parts.Where(p => !string.IsNullOrEmpty(p)));
    }

    public static string getBasePathForProduct(ProductType productType)
    {
      switch (productType)
      {
        case ProductType.SDW: return "Wall/SolidWall";
        case ProductType.SWW: return "Wall/MultiLayeredWall/SandwichWall";
        case ProductType.DBW: return "Wall/MultiLayeredWall/DoubleWall";
        case ProductType.SDS: return "Slab/SolidSlab";
        case ProductType.HCS: return "Slab/HollowcoreSlab";
        case ProductType.GDS: return "Slab/GirderSlab";
        default: throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
      }
    }

    public static string getBasePathReinfTypes(ProductType productType)
    {
      return formatConfigNodePath(getBasePathForProduct(productType), "ReinforcementTypes");
    }

    public static string getBasePathDefReinfTypes(ProductType productType)
    {
      return formatConfigNodePath(getBasePathForProduct(productType), "DefaultReinforcementTypes");
    }

    public static string getShopDrawingPathForProduct(ProductType productType)
    {
      return formatConfigNodePath(getBasePathForProduct(productType), "ShopDrawing");
    }

    /// <summary>The node name of a kind of reinforcement type under a product's ReinforcementTypes.</summary>
    public static string getSubPathReinfTypes(ReinforcementType reinfType)
    {
      switch (reinfType)
      {
        case ReinforcementType.WallArea:
        case ReinforcementType.SlabArea: return "Area";
        case ReinforcementType.WallEdge: return "Edge";
        case ReinforcementType.Door: return "Door";
        case ReinforcementType.Window: return "Window";
        case ReinforcementType.Lintel: return "Lintel";
        default: throw new ArgumentOutOfRangeException(nameof(reinfType), reinfType, null);
      }
    }

    public static string getPathReinfTypes(ReinforcementType reinfType, ProductType productType)
    {
      return formatConfigNodePath(getBasePathReinfTypes(productType), getSubPathReinfTypes(reinfType));
    }

    /// <summary>Adds a positioning entry: the level, its elevation and the first position number.</summary>
    public static ItCfgNode addPositioningEntry(ItCfgNode node, string levelName, double elevation, int startPosNo)
    {
      var entry = node.appendChild("Entry");
      entry.appendChild("Level").value = levelName;
      entry.appendChild("Elevation").valueAsDouble = elevation;
      entry.appendChild("StartPosNo").valueAsInt = startPosNo;
      return entry;
    }

    /// <summary>The model's configuration as an ItXmlConfig; a new default one when the model has none.</summary>
    public ItXmlConfig GetOrCreate(bool fromFileOnly)
    {
      var data = fromFileOnly ? null : getData(doc);
      return data == null ? ItXmlConfig.createDefault() : new ItXmlConfig(data.root.clone(), data.camRoot?.clone());
    }

    /// <summary>Makes the configuration from the default file (or the built-in defaults).</summary>
    public void createConfigData(out ItXmlConfig xCfg)
    {
      xCfg = ItXmlConfig.createDefault();
    }

    /// <summary>Writes the configuration into the model, in the open transaction or in one of its own.</summary>
    public void setConfigData(ItXmlConfig xCfg)
    {
      var data = new ItConfigData { root = xCfg.rootNode.clone(), camRoot = xCfg.CamRootNode.clone() };
      if (doc.IsModifiable)
      {
        store(doc).save(data, ItConfigData.guid);
        return;
      }
      using (var t = ItTransactionManager.Instance.start(doc, "Configuration"))
      {
        store(doc).save(data, ItConfigData.guid);
        t.commit();
      }
    }

    /// <summary>
    /// Takes the values of a loaded configuration into the one given: each node of the loaded tree
    /// that the model's tree has gets its value. With write the result is also stored in the model.
    /// False when the loaded tree has another root.
    /// </summary>
    public bool update(ItXmlConfig xCfg, bool write)
    {
      var model = getRoot(doc);
      if (model != null)
      {
        if (model.name != xCfg.rootNode.name)
          return false;
        var merged = model.clone();
        merge(merged, xCfg.rootNode);
        xCfg.rootNode = merged;
      }
      if (write)
        setConfigData(xCfg);
      return true;
    }

    static void merge(ItCfgNode target, ItCfgNode source)
    {
      target.value = source.value;
      foreach (var child in source.children())
      {
        var t = target.getNamedChildren(child.name).Count == 1 && source.getNamedChildren(child.name).Count == 1 ? target[child.name] : null;
        if (t == null)
        {
          if (source.getNamedChildren(child.name).Count > 1 || target[child.name] == null)
          {
            target.removeChildren(child.name);
            foreach (var c in source.getNamedChildren(child.name))
              copyInto(target.appendChild(c.name), c);
          }
          continue;
        }
        merge(t, child);
      }
    }

    static void copyInto(ItCfgNode target, ItCfgNode source)
    {
      target.value = source.value;
      target.panelName = source.panelName;
      target.hideThisAndChildren = source.hideThisAndChildren;
      foreach (var c in source.children())
        copyInto(target.appendChild(c.name), c);
    }
  }

  /// <summary>
  /// A configuration kept as XML: under "Configuration" the root tree and the CAM tree, one element
  /// "Node" per node with its name, value, page and hidden flag as attributes. It remembers the file
  /// it was read from.
  /// </summary>
  public class ItXmlConfig
  {
    public ItXmlConfig(ItCfgNode root, ItCfgNode camRoot = null)
    {
      rootNode = root;
      CamRootNode = camRoot ?? new ItCfgNode("CAM");
    }

    public ItCfgNode rootNode { get; set; }

    /// <summary>The CAM export settings: a tree of their own beside the root.</summary>
    public ItCfgNode CamRootNode { get; set; }

    /// <summary>The file the tree was read from when it is to be written back there; null for the model's.</summary>
    public string originalFile { get; set; }

    /// <summary>Whether the caller keeps the changes when the dialog closes.</summary>
    public bool commitOnUnload { get; set; } = true;

    public ItCfgNode node(string path) => rootNode.forcePath(path);

    public ItXmlConfig clone()
    {
      return new ItXmlConfig(rootNode.clone(), CamRootNode.clone()) { originalFile = originalFile, commitOnUnload = commitOnUnload };
    }

    /// <summary>The default configuration: the file ItGlobals names, else an empty tree.</summary>
    public static ItXmlConfig createDefault()
    {
      var x = new ItXmlConfig(new ItCfgNode("Config"));
      var file = Path.Combine(ItGlobals.configPath, ItGlobals.configFileName);
      if (File.Exists(file))
        x.loadXmlFromFile(file, false);
      return x;
    }

    /// <summary>Reads the tree from the file; with keepFile the file is where save writes it back. False on a broken file.</summary>
    public bool loadXmlFromFile(string fileName, bool keepFile)
    {
      XElement element;
      try
      {
        element = XDocument.Load(fileName).Root;
      }
      catch (System.Xml.XmlException)
      {
        return false;
      }
      var nodes = element?.Elements("Node").ToList();
      if (element == null || element.Name != "Configuration" || nodes.Count == 0)
        return false;
      rootNode = read(nodes[0]);
      CamRootNode = nodes.Count > 1 ? read(nodes[1]) : new ItCfgNode("CAM");
      if (keepFile)
        originalFile = fileName;
      return true;
    }

    public void save(string fileName)
    {
      new XDocument(new XElement("Configuration", write(rootNode), write(CamRootNode))).Save(fileName);
    }

    /// <summary>The trees as XML text.</summary>
    public override string ToString() => new XElement("Configuration", write(rootNode), write(CamRootNode)).ToString();

    static ItCfgNode read(XElement e)
    {
      var node = new ItCfgNode((string)e.Attribute("name") ?? string.Empty);
      fill(node, e);
      return node;
    }

    static void fill(ItCfgNode node, XElement e)
    {
      node.value = (string)e.Attribute("value");
      node.panelName = (string)e.Attribute("panel") ?? string.Empty;
      node.hideThisAndChildren = (bool?)e.Attribute("hidden") ?? false;
      foreach (var c in e.Elements("Node"))
        fill(node.appendChild((string)c.Attribute("name") ?? string.Empty), c);
    }

    static XElement write(ItCfgNode node)
    {
      var e = new XElement("Node", new XAttribute("name", node.name), new XAttribute("value", node.value));
      if (!string.IsNullOrEmpty(node.panelName))
        e.Add(new XAttribute("panel", node.panelName));
      if (node.hideThisAndChildren)
        e.Add(new XAttribute("hidden", true));
      foreach (var c in node.children())
        e.Add(write(c));
      return e;
    }
  }

  /// <summary>A page of the configuration dialog, the node it edits, and whether it was filled yet.</summary>
  public class ItPanelData
  {
    public ItPanelData(System.Windows.Forms.Panel panel, ItCfgNode node = null)
    {
      this.panel = panel;
      this.node = node;
    }

    public System.Windows.Forms.Panel panel { get; }

    public ItCfgNode node { get; set; }

    public bool panelLoaded { get; set; }
  }
}
