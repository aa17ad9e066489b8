using System.Drawing;
using System.Windows.Forms;

namespace Jalranix.ZALRERIO
{
  /// <summary>A tab control that adds and removes tabs on request and tells its parent (parentEvent) which.</summary>
  public class ItTabControl : TabControl
  {
    public delegate void ItTabControlHandler(object sender, bool bAdd, int index);

    public event ItTabControlHandler parentEvent;

    /// <summary>Adds a tab after the selected one and selects it.</summary>
    public void InsertNewTab()
    {
      int index = SelectedIndex + 1;
      TabPages.Insert(index, (TabCount + 1).ToString());
      SelectedIndex = index;
      parentEvent?.Invoke(this, true, index);
    }

    /// <summary>Removes the selected tab (the last one stays).</summary>
    public void RemoveTab()
    {
      int index = SelectedIndex;
      if (TabCount <= 1 || index < 0)
        return;
      TabPages.RemoveAt(index);
      parentEvent?.Invoke(this, false, index);
    }

    public void setTabText(string text, int index)
    {
      if (index >= 0 && index < TabCount)
        TabPages[index].Text = text;
    }

    /// <summary>Owner-drawn tabs show their text.</summary>
    protected override void OnDrawItem(DrawItemEventArgs e)
    {
      TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, SystemColors.ControlText);
      base.OnDrawItem(e);
    }
  }
}
