using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Config
{
  /// <summary>
  /// A node of the configuration tree: a name, a text value and named children in order. Typed
  /// values are kept as culture-invariant text (see toStringCfg / asDoubleCfg).
  /// </summary>
  [DataContract]
  public class ItCfgNode
  {
    [DataMember(Order = 0)]
    public string name { get; private set; }

    [DataMember(Order = 1)]
    string m_value = string.Empty;

    [DataMember(Order = 2)]
    List<ItCfgNode> m_children = new List<ItCfgNode>();

    [IgnoreDataMember]
    public ItCfgNode parent { get; private set; }

    /// <summary>The page of the configuration dialog that edits this node; empty for none.</summary>
    [DataMember(Order = 3)]
    public string panelName { get; set; } = string.Empty;

    /// <summary>The node and its subtree are left out of the dialog's tree.</summary>
    [DataMember(Order = 4)]
    public bool hideThisAndChildren { get; set; }

    public ItCfgNode(string name)
    {
      this.name = name;
    }

    [OnDeserialized]
    void onDeserialized(StreamingContext context)
    {
      if (m_children == null) m_children = new List<ItCfgNode>();
      if (m_value == null) m_value = string.Empty;
      if (panelName == null) panelName = string.Empty;
      foreach (var child in m_children)
        child.parent = this;
    }

    /// <summary>The text value; null is kept as empty text.</summary>
    public string value
    {
      get { return m_value; }
      set { m_value = value ?? string.Empty; }
    }

    /// <summary>The value as a number; empty text reads as 0, other text that is no number throws.</summary>
    public double valueAsDouble
    {
      get { return string.IsNullOrWhiteSpace(m_value) ? 0.0 : m_value.asDoubleCfg(); }
      set { m_value = value.toStringCfg(); }
    }

    public int valueAsInt
    {
      get { return string.IsNullOrWhiteSpace(m_value) ? 0 : int.Parse(m_value, CultureInfo.InvariantCulture); }
      set { m_value = value.ToString(CultureInfo.InvariantCulture); }
    }

    /// <summary>"1" and "true" (any case) read as true.</summary>
    public bool valueAsBool
    {
      get { return m_value == "1" || string.Equals(m_value, bool.TrueString, StringComparison.OrdinalIgnoreCase); }
      set { m_value = value ? "1" : "0"; }
    }

    public int childCount => m_children.Count;

    public IList<ItCfgNode> children()
    {
      return m_children.ToList();
    }

    /// <summary>The first child of this name, or null; a name with '/' is a path of child names.</summary>
    public ItCfgNode this[string childName]
    {
      get
      {
        if (childName != null && childName.IndexOf('/') >= 0)
        {
          ItCfgNode node = this;
          foreach (var part in childName.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            if ((node = node[part]) == null)
              return null;
          return node;
        }
        return m_children.FirstOrDefault(c => c.name == childName);
      }
    }

    public IList<ItCfgNode> getNamedChildren(string childName)
    {
      return m_children.Where(c => c.name == childName).ToList();
    }

    /// <summary>Adds a child at the end, also when one of the same name exists.</summary>
    public ItCfgNode appendChild(string childName)
    {
      var child = new ItCfgNode(childName) { parent = this };
      m_children.Add(child);
      return child;
    }

    /// <summary>
    /// The node at a path of child names separated by '/', made where missing.
    /// </summary>
    public ItCfgNode forcePath(string path)
    {
      ItCfgNode node = this;
      foreach (var part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
        node = node[part] ?? node.appendChild(part);
      return node;
    }

    public void removeChildren()
    {
      foreach (var child in m_children)
        child.parent = null;
      m_children.Clear();
    }

    public void removeChildren(string childName)
    {
      foreach (var child in getNamedChildren(childName))
        child.remove();
    }

    /// <summary>Takes this node out of its parent.</summary>
    public void remove()
    {
      parent?.m_children.Remove(this);
      parent = null;
    }

    /// <summary>Writes the node and its subtree to an XML file (see ItXmlConfig).</summary>
    public void save(string fileName)
    {
      new ItXmlConfig(this).save(fileName);
    }

    /// <summary>A deep copy without a parent.</summary>
    public ItCfgNode clone()
    {
      var copy = new ItCfgNode(name) { m_value = m_value, panelName = panelName, hideThisAndChildren = hideThisAndChildren };
      foreach (var child in m_children)
      {
        var c = child.clone();
        c.parent = copy;
        copy.m_children.Add(c);
      }
      return copy;
    }
  }

  /// <summary>
  /// The configuration kept in the model: the root of the configuration tree, stored on the
  /// project information element.
  /// </summary>
  [DataContract]
  public class ItConfigData : ItBase
  {
    [IgnoreDataMember]
    public static new readonly Guid guid = new Guid("0FD0EE7E-AC32-4A51-B950-62DB5EEB7BB6");

    [DataMember]
    public ItCfgNode root { get; set; } = new ItCfgNode("Config");

    /// <summary>The CAM export settings, a tree beside the root.</summary>
    [DataMember]
    public ItCfgNode camRoot { get; set; } = new ItCfgNode("CAM");
  }
}
