using System;
using System.Windows.Forms;

namespace Jalranix.ZALRERIO.WindowsTools
{
  /// <summary>
  /// Lets the user choose a folder, starting at InitialDirectory; the choice is in FileName.
  /// </summary>
  public class FolderSelectDialog
  {
    sealed class Owner : IWin32Window
    {
      public Owner(IntPtr handle) { Handle = handle; }
      public IntPtr Handle { get; }
    }

    public string InitialDirectory { get; set; }
    public string FileName { get; private set; }

    /// <summary>True when the user chose a folder.</summary>
    public bool Show(IntPtr hWndOwner)
    {
      using (var dialog = new FolderBrowserDialog { SelectedPath = InitialDirectory ?? string.Empty })
      {
        if (dialog.ShowDialog(new Owner(hWndOwner)) != DialogResult.OK)
          return false;
        FileName = dialog.SelectedPath;
        return true;
      }
    }
  }
}
