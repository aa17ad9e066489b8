/*
 * Builds a WPF panel that lists the external-data link types one data server holds in a Revit
 * document, with one grid row per type, and lets the user add, remove, reload, unload and place
 * instances of them. The constructor asks the server for its property descriptions and builds one
 * column for each. It then fills ExternalDataItems through updateDataGridItems, which wraps each
 * type not yet shown in an ExternalDataUI and fills its Properties dictionary. Each button handler
 * calls ExternalDataTypeManager for the selected row, rewrites only the affected Properties
 * entries, and then calls updateDataGrid to redraw. The path-type column switches a row between
 * absolute and relative paths where CanPathTypeBeChanged allows it, and Escape closes the hosting
 * window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using Autodesk.Revit.DB;
using Autodesk.CoordinationModelDB;
using Autodesk.CoordinationModelUI.Properties;
using Autodesk.UI.Windows;
using Win = System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using static Autodesk.CoordinationModelDB.BIM360ExternalDataTypeServer;

namespace Autodesk.CoordinationModelUI.LinksManagement
{
  /// <summary>
  /// Interaction logic for BIM360ExternalDataManagementWindow.xaml
  /// </summary>
  public partial class BIM360ExternalDataManagementWindow : UserControl
  {
    /// <summary>
    /// Column descriptions from the server; each KeyName is also the key looked up in every row's
    /// Properties dictionary.
    /// </summary>
    private IList<ExternalDataPropertyInfo> _propertiesInfo;
    private Document _doc;
    private Guid _serverId;

    /// <summary>
    /// Choices for the path type cell: Name is compared with the stored "Absolute"/"Relative"
    /// strings, and DisplayedName is the text shown.
    /// </summary>
    public List<PathType> PathTypeList { get; set; }
    /// <summary>
    /// updateDataGridItems replaces this with the grid's ItemsSource collection when one is set, so
    /// the rows it adds land in the collection the grid displays.
    /// </summary>
    public ObservableCollection<ExternalDataUI> ExternalDataItems { get; set; } = new ObservableCollection<ExternalDataUI>();
    public FontFamily FFButtons { get; set; } = new FontFamily();

    public BIM360ExternalDataManagementWindow(Document doc, Guid serverId)
    {
      var converter = new FontFamilyConverter();
      // Button font follows the system dialog font, converted from its family name.
      FFButtons = converter.ConvertFromString(System.Drawing.SystemFonts.DialogFont.Name) as FontFamily;
      this.PathTypeList = new List<PathType>()
      {
        new PathType() {
          Name = "Absolute",
          DisplayedName = Properties.Resources.String_AbsolutePathTypeText},
        new PathType() {
          Name = "Relative",
          DisplayedName = Properties.Resources.String_RelativePathTypeText}
      };
      // dgItems and the PathTypeTemplateSelector resource read below exist only after
      // InitializeComponent has run.
      InitializeComponent();
      _doc = doc;
      _serverId = serverId;

      _propertiesInfo = ExternalDataTypeManager.GetExternalDataTypeServer(_serverId)?.GetTypePropertiesNames();

      foreach (ExternalDataPropertyInfo info in _propertiesInfo)
      {
        DataGridColumn column = null;
        string name = info.KeyName;
        // The path type column takes its cell from a template selector instead of a text binding,
        // but still sorts on the same Properties entry.
        if (name == LinkProperties.PathType.ToString())
        {
          column = new DataGridTemplateColumn()
          {
            CellTemplateSelector = (DataTemplateSelector)this.Resources["PathTypeTemplateSelector"],
            SortMemberPath = ".Properties[PathType]"
          };
        }
        else
        {
          // Other columns show Properties[name] as text. Model name and path get twice the star
          // width of the rest: with those two plus three other columns, each of the two takes 2/7
          // of the width and each other column takes 1/7.
          column = new DataGridTextColumn()
          {
            Binding = new System.Windows.Data.Binding(".Properties[" + name + "]")
          };
          if (name == LinkProperties.ModelName.ToString() ||
            name == LinkProperties.Path.ToString())
          {
            column.Width = new DataGridLength(2, DataGridLengthUnitType.Star);
          }
          else
          {
            column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
          }
        }
        column.Header = info.DisplayName;
        dgItems.Columns.Add(column);
      }

      if (dgItems.Items?.SortDescriptions != null && dgItems.Items.SortDescriptions.Count == 0)
      {
        dgItems.Items.SortDescriptions.Add(new SortDescription(".Properties[" + LinkProperties.ModelName.ToString() + "]", ListSortDirection.Ascending));
      }
      dgItems.Columns.First().SortDirection = ListSortDirection.Ascending;
      updateDataGridItems();

      // Set last so that bindings to PathTypeList, ExternalDataItems and FFButtons resolve against
      // this control.
      this.DataContext = this;
    }

    /// <summary>
    /// Row buttons are enabled only while a row is selected, and Unload and Place Instance also
    /// need the link to be loaded. If a button that just got disabled held keyboard focus, or
    /// nothing is selected and Add lacks focus, focus moves to Add so it does not stay on a
    /// disabled control.
    /// </summary>
    private void DgItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      ExternalDataUI ed = dgItems.SelectedItem as ExternalDataUI;
      btnRemove.IsEnabled = ed != null;
      btnReload.IsEnabled = ed != null;
      btnUnload.IsEnabled = ed != null;
      btnReloadFrom.IsEnabled = ed != null;
      btnPlaceInstance.IsEnabled = ed != null;

      bool setFocus = false;
      if (ed != null)
      {
        bool loaded = BIM360ExternalDataTypeServer.IsLinkLoaded(_doc, ed.HandleTypeId);
        if (!loaded)
        {
          // Can't unload or place an instance of an unloaded link
          btnUnload.IsEnabled = false;
          btnPlaceInstance.IsEnabled = false;
          if (btnUnload.IsKeyboardFocused || btnPlaceInstance.IsKeyboardFocused)
          {
            setFocus = true;
          }
        }
      }
      else if (!btnAdd.IsKeyboardFocused)
      {
        setFocus = true;
      }

      if (setFocus)
      {
        btnAdd.Focus();
      }
    }

    private void DgItems_MouseDown(object sender, MouseButtonEventArgs e)
    {
      // A click on the grid's empty area reaches it with the ScrollViewer as source; clearing the
      // selection there also disables the row buttons through SelectionChanged.
      if (e.OriginalSource is ScrollViewer)
      {
        ((DataGrid)sender).UnselectAll();
      }
    }

    /// <summary>
    /// Focus given to the grid itself is handed back to the previous element, or to Add when
    /// nothing had focus before.
    /// </summary>
    private void DgItems_GotKbFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      if (e.OldFocus == null)
      {
        btnAdd.Focus();
      }
      else
      {
        // Re-send a focus event
        e.OldFocus.Focus();
      }
    }

    /// <summary>
    /// The row is removed and then added back by updateDataGridItems, because that method skips
    /// only types still shown; the new ExternalDataUI rereads every property. With null, only types
    /// not yet listed are added.
    /// </summary>
    private void updateDataGridItem(ExternalDataUI ed)
    {
      if (ed != null)
      {
        // Remove and re-add the item
        removeDataGridItem(ed);
      }
      updateDataGridItems();
    }

    /// <summary>
    /// Rows already shown are not reread. Only types from the server whose id is not yet in the
    /// grid get a row. For example, if the grid shows A and the server returns A and B, only B is
    /// added. newItems is keyed by type id, so when two handle ids map to one type, the first
    /// handle seen wins.
    /// </summary>
    private void updateDataGridItems()
    {
      ExternalDataItems = dgItems.ItemsSource == null ? new ObservableCollection<ExternalDataUI>()
        : dgItems.ItemsSource as ObservableCollection<ExternalDataUI>;
      // Rows without a type are left out of this set, so they never block a server type from being
      // added.
      var handles = dgItems.ItemsSource == null ? new HashSet<Guid>()
        : dgItems.ItemsSource.Cast<ExternalDataUI>().Where(ed => ed.EDT != null).Select(ed => ed.EDT.Id).ToHashSet();
      IDictionary<ElementId, global::Autodesk.Revit.DB.ExternalDataType> newExternalDataTypes = ExternalDataTypeManager.GetExternalDataTypes(_doc, _serverId);
      Dictionary<Guid, ExternalDataUI> newItems = new Dictionary<Guid, ExternalDataUI>();
      foreach (KeyValuePair<ElementId, global::Autodesk.Revit.DB.ExternalDataType> item in newExternalDataTypes)
      {
        ExternalDataUI ed = null;
        if (handles.Contains(item.Value.Id))
        {
          continue;
        }
        if (!newItems.TryGetValue(item.Value.Id, out ed))
        {
          ed = new ExternalDataUI();
          ed.HandleTypeId = item.Key;
          ed.EDT = item.Value;
          newItems[item.Value.Id] = ed;
        }
      }
      foreach (KeyValuePair<Guid, ExternalDataUI> newItem in newItems)
      {
        // Properties must be filled first, because CanPathTypeBeChanged reads the path type from
        // them.
        ProcessExternalDataInstanceProperties(newItem.Value);
        newItem.Value.AllowPathTypeChange = CanPathTypeBeChanged(newItem.Value);
        ExternalDataItems.Add(newItem.Value);
      }
      updateDataGrid();
    }

    private void removeDataGridItem(ExternalDataUI ed)
    {
      ExternalDataItems.Remove(ed);
      updateDataGrid();
    }

    /// <summary>
    /// Refresh rereads every row so that values written into Properties appear. Dispatcher.Invoke
    /// runs this on the UI thread, and runs it synchronously when called from that thread.
    /// </summary>
    private void updateDataGrid()
    {
      this.Dispatcher.Invoke(() =>
      {
        dgItems.Items.Refresh();
        dgItems.UpdateLayout();
      });
    }

    /// <summary>
    /// Replaces the row's Properties with what the type reports, then overwrites the status and
    /// instance count with display text and turns the model name into its display string, using the
    /// project link frame id.
    /// </summary>
    private void ProcessExternalDataInstanceProperties(ExternalDataUI ed)
    {
      if (ed == null)
      {
        return;
      }
      if (ed != null && ed.EDT != null)
      {
        ed.Properties = ed.EDT.GetPropertiesInformation();
        if (ed.Properties != null)
        {
          updateStatus(ed);
          updateInstancesCount(ed);

          ed.Properties[LinkProperties.ModelName.ToString()] =
            BIM360ExternalDataTypeServer.GetLinkModelNameDisplayString(ed.Properties[LinkProperties.ModelName.ToString()],
                                                                       ed.Properties[LinkProperties.ProjectLinkFrameId.ToString()]);

          string pathString = ed.Properties[LinkProperties.Path.ToString()];

          string pathType;
          // When no PathType entry exists, a valid Autodesk Docs link is treated as "Cloud" for
          // this method only; the value is not written to Properties. Other links just raise a
          // debug warning and get no prefix.
          if (!ed.Properties.TryGetValue(LinkProperties.PathType.ToString(), out pathType))
          {
            if (!Autodesk.CoordinationModelDB.Utilities.IsValidAutodeskDocsLink(ed.EDT))
            {
              Autodesk.Revit.ApplicationServices.Application.PostInHouseDbgWarn("The model is missing the path type property.", "Alex Example", "June 2022");
            }
            else
            {
              // The data server does not report the path type; cloud models are recognized from the link itself
              pathType = "Cloud";
            }
          }

          if (pathType == "Cloud" && !string.IsNullOrWhiteSpace(pathString))
          {
            ed.Properties[LinkProperties.Path.ToString()] = "Autodesk Docs://" + pathString;
          }
        }
      }
      // A row whose type is null, or whose type reported no properties, gets an empty dictionary,
      // so later lookups such as CanPathTypeBeChanged do not meet null.
      if (ed.Properties == null)
      {
        ed.Properties = new Dictionary<string, string>();
      }
    }

    /// <summary>
    /// Writes the localized status text into the row and returns the raw status, which
    /// BtnReload_Click uses to decide whether to refresh the size.
    /// </summary>
    private ExternalDataTypeStatus updateStatus(ExternalDataUI ed)
    {
      ExternalDataTypeStatus status = BIM360ExternalDataTypeServer.GetBIM360ExternalDataTypeServer()
                                                                   .GetStatus(_doc, ed.HandleTypeId, ed.EDT);
      ed.Properties[LinkProperties.Status.ToString()] = getStatusStringFromStatus(status);
      return status;
    }

    private string getStatusStringFromStatus(ExternalDataTypeStatus status)
    {
      switch (status)
      {
        case ExternalDataTypeStatus.Loaded:
          return Properties.Resources.String_LinkStatusLoaded;
        case ExternalDataTypeStatus.Unloaded:
          return Properties.Resources.String_LinkStatusUnloaded;
        case ExternalDataTypeStatus.BrokenReference:
          return Properties.Resources.String_LinkStatusNotFound;
        case ExternalDataTypeStatus.Failed:
          return Properties.Resources.String_LinkStatusErrorOpening;
      }
      // Any status not listed above shows as empty text.
      return "";
    }

    /// <summary>
    /// Queries the instances again, keeps their ids and writes the count as text. It returns 0
    /// without touching Properties when the row or its type is null.
    /// </summary>
    private int updateInstancesCount(ExternalDataUI ed)
    {
      int count = 0;
      if (ed?.EDT != null)
      {
        ed.InstanceIds = ExternalDataTypeManager.GetInstancesOfExternalDataType(_doc, ed.EDT).ToList();
        if (ed.InstanceIds != null)
        {
          count = ed.InstanceIds.Count;
        }
        ed.Properties[LinkProperties.InstancesCount.ToString()] = count.ToString();
      }
      return count;
    }

    /// <summary>
    /// Copies the path and path type back from the type itself, replacing any value written only to
    /// the row's Properties. The cloud prefix is not added here.
    /// </summary>
    private void updatePath(ExternalDataUI ed)
    {
      if (ed?.EDT != null)
      {
        ed.Properties[LinkProperties.Path.ToString()] = ed.EDT.GetProperty(LinkProperties.Path.ToString());
        ed.Properties[LinkProperties.PathType.ToString()] = ed.EDT.GetProperty(LinkProperties.PathType.ToString());
      }
    }

    private void updateSize(ExternalDataUI ed)
    {
      if (ed?.EDT != null)
      {
        ed.Properties[LinkProperties.Size.ToString()] = Autodesk.CoordinationModelDB.Utilities.GetFormattedFileSize(ed.EDT.DataSource);
      }
    }

    private void BtnAdd_Click(object sender, RoutedEventArgs e)
    {
      AddToManager(false);
    }

    private void BtnAddLocal_Click(object sender, RoutedEventArgs e)
    {
      AddToManager(true);
    }

    /// <summary>
    /// The manager runs the add-link flow with the local flag passed through and returns the new
    /// element's id. The element's type id then finds any existing row with that handle, which is
    /// rebuilt; otherwise the new type is only appended.
    /// </summary>
    private void AddToManager(bool local)
    {
      ElementId newTypeId = ExternalDataTypeManager.OnAddLink_Click(_doc, _serverId, local);

      Autodesk.Revit.DB.Element newType = _doc.GetElement(newTypeId);
      if (newType != null)
      {
        ElementId handleTypeId = newType.GetTypeId();
        // An element with no type leaves the grid untouched.
        if (ElementId.InvalidElementId != handleTypeId)
        {
          ExternalDataUI ed = ExternalDataItems?.SingleOrDefault(item => item.HandleTypeId == handleTypeId);
          updateDataGridItem(ed);
        }
      }
    }

    private void BtnRemove_Click(object sender, RoutedEventArgs e)
    {
      if (dgItems.SelectedItem is ExternalDataUI ed)
      {
        ExternalDataTypeManager.RemoveLinkType(_doc, ed.HandleTypeId);
        // The row is dropped only when a fresh count finds no instances left; otherwise it stays
        // with the new count.
        if (updateInstancesCount(ed) == 0)
        {
          removeDataGridItem(ed);
        }
      }
    }

    /// <summary>
    /// Reloads in place. A link recorded as cloud is fully rebuilt only with a valid login, and
    /// otherwise shows the authentication error dialog. Other links refresh just their status, plus
    /// their size when loaded. Both of these branches then ask for a graphics update of the handle
    /// type. A row with no path type entry is only rebuilt.
    /// </summary>
    private void BtnReload_Click(object sender, RoutedEventArgs e)
    {
      if (dgItems.SelectedItem is ExternalDataUI ed)
      {
        ExternalDataTypeManager.ReloadLink(_doc, ed.HandleTypeId, false);
        if (ed.Properties.TryGetValue(LinkProperties.PathType.ToString(), out var pathType))
        {
          if (pathType == "Cloud")
          {
            if (Authenticator.IsLoginValid())
            {
              updateDataGridItem(ed);
            }
            else
            {
              CoordinationModelUIApplication.ShowAuthenticationErrorDialog();
            }
          }
          else
          {
            var status = updateStatus(ed);
            if (status == ExternalDataTypeStatus.Loaded) updateSize(ed);
            updateDataGrid();
          }
          SortedSet<ElementId> linksToUpdate = new SortedSet<ElementId>();
          linksToUpdate.Add(ed.HandleTypeId);
          LightboxClientManager.GetInstance().RequestGraphicalUpdateForElements(_doc, linksToUpdate);
        }
        else
        {
          updateDataGridItem(ed);
        }
      }
    }

    private void BtnReloadFrom_Click(object sender, RoutedEventArgs e)
    {
      if (dgItems.SelectedItem is ExternalDataUI ed)
      {
        // Passing true selects the reload-from variant, after which the whole row is rebuilt from
        // the server.
        ExternalDataTypeManager.ReloadLink(_doc, ed.HandleTypeId, true);
        updateDataGridItem(ed);
      }
    }

    private void BtnUnload_Click(object sender, RoutedEventArgs e)
    {
      if (dgItems.SelectedItem is ExternalDataUI ed)
      {
        // Only the status column is refreshed after unloading.
        ExternalDataTypeManager.UnloadLink(_doc, ed.HandleTypeId);
        updateStatus(ed);
        updateDataGrid();
      }
    }

    /// <summary>
    /// For an absolute path, the link's DataSource and the document must share a root. For example,
    /// "D:\links\a.nwd" and "D:\proj\m.rvt" both have the root "D:\", so the result is true; a C:
    /// link with a D: document gives false. An unsaved document with an empty PathName, or a
    /// missing path type, gives false.
    /// </summary>
    bool CanPathTypeBeChanged(ExternalDataUI link)
    {
      string pathType;
      if (link.Properties.TryGetValue(LinkProperties.PathType.ToString(), out pathType))
      {
        // Cloud links must always be Absolute
        if (pathType == "Cloud")
        {
          return false;
        }

        // Relative links should always be allowed to change path type
        if (pathType == "Relative")
        {
          return true;
        }

        // Absolute links are allowed to change path type only if they are located on the same disk as the model
        if (pathType == "Absolute")
        {
          var localDatasource = link.EDT?.DataSource;
          if (!string.IsNullOrEmpty(localDatasource) && !string.IsNullOrEmpty(_doc.PathName))
          {
            return Path.GetPathRoot(link.EDT?.DataSource) == Path.GetPathRoot(_doc.PathName);
          }
        }
      }

      // In all other cases and for any uncertainty in code: do not allow to change the path type
      return false;
    }

    /// <summary>
    /// Converts the shown path to the chosen type. A relative result that is still rooted, or an
    /// absolute result that is not rooted, counts as failure: only the row's Properties then
    /// revert, and the type is left as it was. On success, the type's path and path type are set
    /// and pushed to the link through the manager.
    /// </summary>
    private void OnPathTypeChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs args)
    {
      // Ignore its calls from PathTypeTemplateSelector.
      if (args.AddedItems.Count > 0 &&
          args.RemovedItems.Count > 0 &&
          !args.AddedItems[0].Equals(args.RemovedItems[0]))
      {
        ExternalDataUI ed = dgItems.SelectedItem as ExternalDataUI;
        if (ed != null && ed.EDT != null)
        {
          PathType selectedPathType = (args.AddedItems.Cast<PathType>()).First();
          if (selectedPathType.Name == "Relative")
          {
            string sourcePath = ed.Properties[LinkProperties.Path.ToString()];
            string relativeSourcePath = PathUtilities.MakeRelativePathToDocument(_doc, sourcePath);
            if (PathUtilities.IsPathRooted(relativeSourcePath))
            {
              //set back to Absolute if relative path fails.
              ed.Properties[LinkProperties.PathType.ToString()] = "Absolute";
            }
            else
            {
              ed.EDT.SetProperty(LinkProperties.Path.ToString(), relativeSourcePath);
              ed.EDT.SetProperty(LinkProperties.PathType.ToString(), "Relative");
              ExternalDataTypeManager.UpdateExternalDataTypeForLink(_doc, ed.HandleTypeId, ed.EDT);
            }
          }
          else
          {
            string absoluteSourcePath = PathUtilities.MakeAbsolutePathFromDocument(_doc, ed.Properties[LinkProperties.Path.ToString()]);
            if (!PathUtilities.IsPathRooted(absoluteSourcePath))
            {
              //set back to Relative if absolute path fails.
              ed.Properties[LinkProperties.PathType.ToString()] = "Relative";
            }
            else
            {
              ed.EDT.SetProperty(LinkProperties.Path.ToString(), absoluteSourcePath);
              ed.EDT.SetProperty(LinkProperties.PathType.ToString(), "Absolute");
              ExternalDataTypeManager.UpdateExternalDataTypeForLink(_doc, ed.HandleTypeId, ed.EDT);
            }
          }
          // Rereads both values from the type so the cell matches what is actually stored.
          updatePath(ed);
          updateDataGrid();
        }
      }
    }

    /// <summary>
    /// Toggles the button's context menu. It normally opens below the button. When
    /// SystemParameters.MenuDropAlignment is true, it is instead placed left of a zero-size
    /// rectangle at the button's bottom-left corner.
    /// </summary>
    private void BtnDropDown_Click(object sender, RoutedEventArgs e)
    {
      if (sender is FrameworkElement fe)
      {
        //Make this behave like a dropdown button.
        if (fe.ContextMenu.IsVisible)
        {
          fe.ContextMenu.IsOpen = false;
        }
        else
        {
          fe.ContextMenu.PlacementTarget = fe;
          if (SystemParameters.MenuDropAlignment == false)
          {
            fe.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
          }
          else
          {
            fe.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
            fe.ContextMenu.PlacementRectangle = new Rect(0, fe.ActualHeight, 0, 0);
          }
          fe.ContextMenu.IsOpen = true;
        }
      }
    }

    private void BtnPlaceInstanceOrigin_Click(object sender, RoutedEventArgs e)
    {
      if (dgItems.SelectedItem is ExternalDataUI ed)
      {
        // An identity transform means no offset or rotation. It is set on the type before
        // AddInstanceToManager, so the type already carries it when it is passed to AddLink.
        ed.EDT.SetInitialTransform(Autodesk.Revit.DB.Transform.Identity);
        AddInstanceToManager(ed);
      }
    }

    private void BtnPlaceInstanceSharedCoord_Click(object sender, RoutedEventArgs e)
    {
      if (dgItems.SelectedItem is ExternalDataUI ed)
      {
        // The project position transform from the document places the new instance in shared
        // coordinates. It is set before AddLink for the same reason as the origin placement.
        Autodesk.Revit.DB.Transform sharedCoord = BIM360ExternalDataTypeServer.GetProjectPositionTransform(_doc);
        ed.EDT.SetInitialTransform(sharedCoord);
        AddInstanceToManager(ed);
      }
    }

    /// <summary>
    /// After AddLink, the count is queried again so the instances column shows the new instance.
    /// </summary>
    private void AddInstanceToManager(ExternalDataUI ed)
    {
      ExternalDataTypeManager.AddLink(_doc, ed.EDT);
      updateInstancesCount(ed);
      updateDataGrid();
    }

    /// <summary>
    /// Escape closes the hosting window, unless one of the two context menus is open; in that case
    /// the key only dismisses the menu.
    /// </summary>
    private void UserControl_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        // If we are showing any context menus, "Escape" should just hide them - leave this window active
        if (ctxMenuPlaceInst.IsVisible || ctxMenuAdd.IsVisible)
        {
          return;
        }

        HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
        if (source != null)
        {
          IntPtr settingsWindowHwnd = source.Handle;

          // A borderWindow is an AdWindows internal window, we need to close its parent (the actual window).
          // The borders window layout of AdWindows differs in SettingsWindow and MessageBoxWindow,thus two parents to get.
          settingsWindowHwnd = Win32Api.GetParent(settingsWindowHwnd);
          settingsWindowHwnd = Win32Api.GetParent(settingsWindowHwnd);

          // If the walk up two parents yields a zero handle, no window is closed.
          if (settingsWindowHwnd != IntPtr.Zero)
          {
            // Closing this window behaves like cancelling the link configuration
            const uint WM_CLOSE = 0x0010;
            Win32Api.SendMessage(settingsWindowHwnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
          }
        }
      }
    }
  }
}
