using System.Windows;
using System.Windows.Controls;

namespace Autodesk.CoordinationModelUI.LinksManagement
{
  /// <summary>The Path Type cell: a combo box where the row's path type may change, plain text elsewhere.</summary>
  public class PathTypeTemplateSelector : DataTemplateSelector
  {
    public DataTemplate ComboBoxTemplate { get; set; }
    public DataTemplate TextTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      return item is ExternalDataUI ed && ed.AllowPathTypeChange ? ComboBoxTemplate : TextTemplate;
    }
  }
}
