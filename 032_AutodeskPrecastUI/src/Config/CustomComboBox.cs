using System;
using System.Drawing;
using System.Windows.Forms;
using Jalranix.ZALRERIO;

namespace Autodesk.Precast.UI.Config
{
  /// <summary>
  /// Represents the CustomComboBox inherited from ComboBox control
  /// </summary>
  public class CustomComboBox : ComboBox
  {

 

    /// <summary>
    /// Inherited objects from ComboBox and includes event handlers
    /// </summary>
    public CustomComboBox()
    {
      // The handler is public and static, so any ComboBox's DropDown event can use it.
      DropDown += new EventHandler( AdjustWidthComboBox_DropDown );
    }

    /// <summary>
    /// ComboBox event handler. Creates new width of DropDownList due to 
    /// currently selected item and scroll bar visible condition
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public static void AdjustWidthComboBox_DropDown( object sender, EventArgs e )
    {
      // On any failure DropDownWidth keeps its old value.
      try
      {
        ComboBox senderComboBox = (ComboBox)sender;
        int width = senderComboBox.Width;
        Graphics g = senderComboBox.CreateGraphics();
        Font font = senderComboBox.Font;

        //checks if a scrollbar will be displayed.
        //If yes then get its width to adjust the size of the drop down list.
        int vertScrollBarWidth =
            (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
            ? SystemInformation.VerticalScrollBarWidth : 0;

        //If length of item > width - extend width of item
        int newWidth;
        // The width only grows from the control's own width, so the list is never narrower than
        // the box.
        foreach (object s in senderComboBox.Items)
        {
          string txt = senderComboBox.GetItemText( s );
          // The scroll bar width is added to each item when the list will scroll, so the scroll
          // bar doesn't cover the text.
          newWidth = (int)g.MeasureString( txt, font ).Width + vertScrollBarWidth;
          if (width < newWidth)
          {
            width = newWidth;
          }
        }
        senderComboBox.DropDownWidth = width;
      }
      catch
      {
        ItDebug.assert( true, "Failed to calculate combobox width !" );
      }
    }
  }
}
