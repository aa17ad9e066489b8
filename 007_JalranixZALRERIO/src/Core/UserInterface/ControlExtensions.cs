using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Jalranix.ZALRERIO
{
  /// <summary>Small helpers of the dialogs' combo boxes, trees and control trees.</summary>
  public static class ControlHelper
  {
    /// <summary>Selects the first item, or nothing when the combo is empty.</summary>
    public static void resetComboIndex(ref ComboBox combo)
    {
      combo.SelectedIndex = combo.Items.Count > 0 ? 0 : -1;
    }

    /// <summary>Makes the drop-down as wide as the widest item's text; returns the width.</summary>
    public static int adjustComboDropDownWidth(this ComboBox combo)
    {
      int width = combo.Width;
      foreach (var item in combo.Items)
        width = Math.Max(width, TextRenderer.MeasureText(combo.GetItemText(item), combo.Font).Width + SystemInformation.VerticalScrollBarWidth);
      combo.DropDownWidth = width;
      return width;
    }

    /// <summary>The node whose full path or text is the text, searched depth first; null when none.</summary>
    public static TreeNode findNode(this TreeView tree, string text)
    {
      return all(tree.Nodes).FirstOrDefault(n => n.FullPath == text || n.Text == text);
    }

    /// <summary>The nodes whose text holds the text (any case) when partial, else equals it.</summary>
    public static TreeNode[] findNodes(this TreeView tree, string text, bool partial)
    {
      return all(tree.Nodes).Where(n => partial ? n.Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0 : n.Text == text).ToArray();
    }

    static IEnumerable<TreeNode> all(TreeNodeCollection nodes)
    {
      foreach (TreeNode n in nodes)
      {
        yield return n;
        foreach (var c in all(n.Nodes))
          yield return c;
      }
    }

    /// <summary>Calls the action on every control inside the control, depth first.</summary>
    public static void processChildControls(this Control control, Action<Control> action)
    {
      foreach (Control child in control.Controls)
      {
        action(child);
        child.processChildControls(action);
      }
    }
  }
}

namespace Jalranix.ZALRERIO.Config
{
  /// <summary>A combo item for a config value: it shows the value's localised text and gives back the value.</summary>
  public class ItComboboxItemCfg
  {
    readonly string m_value;

    public ItComboboxItemCfg(string value)
    {
      m_value = value;
    }

    public string val() => m_value;

    public override string ToString() => JalranixLocalisation.Localisation.Localise(m_value);
  }
}
