/*
 * A WPF control that lists the item names of the IListManagerDataContext found in its DataContext
 * and lets the user add, rename, duplicate and delete them. Add, rename and duplicate ask the data
 * context first and change the visible rows only when it reports success; delete removes the row
 * whatever the data context returns. Each row is a DockPanel with an error Border docked right and
 * a TextBox whose text is the item's key in every call to the data context. A rename is a session:
 * StartEditItem subscribes key, mouse and focus-loss handlers, and EndEditItem, reached through
 * focus loss, Escape or Return, or a selection change, unsubscribes them and then commits or
 * reverts. The data context's FlaggedItemsChanged event decides which rows show the error marker.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.SteelConnectionsUI.Properties;
using System.Windows.Media.Imaging;
using System;
using System.Windows.Media;
using System.Windows.Automation;

namespace Autodesk.SteelConnectionsUI.GUI
{
    /// <summary>
    /// Interaction logic for ListManagerControl.xaml
    /// </summary>
    public partial class ListManagerControl : System.Windows.Controls.UserControl
    {
        public ListManagerControl()
        {
            InitializeComponent();

            AGroupBox.Header = Autodesk.SteelConnectionsUI.Properties.Resources.RvtExtString_RangesListTitle;

            ItemsList.SelectionChanged += ItemsList_SelectionChanged;

            // The counter starts at 0, so automation ids run ListManager_TextBox_0, _1, and so on
            // in creation order.
            ItemAutomationID = 0;
        }

        #region - UI stuff

        /// <summary>
        /// Wraps a new row panel in a stretched ListBoxItem, gives its TextBox an automation id and
        /// appends it to the end of ItemsList. It never touches the data context, so callers must
        /// add the item there themselves.
        /// </summary>
        private ListBoxItem AddItem(string itemName)
        {
            var itemPanel = CreateNewItem(itemName);

            var container = new System.Windows.Controls.ListBoxItem()
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch
            };
            container.Content = itemPanel;

            var textBox = getTextBoxOfItem(container);
            // Post-increment: the third row ever created gets ListManager_TextBox_2, and the
            // counter is not reset when Loaded rebuilds the list.
            AutomationProperties.SetAutomationId(textBox, "ListManager_TextBox_" + (ItemAutomationID++).ToString());

            ItemsList.Items.Add(container);

            return container;
        }

        /// <summary>
        /// Turns a read-only row into an editable box with the caret at the end. While the text box
        /// holds mouse capture, clicks anywhere still route through its ancestors, so the row
        /// panel's preview handlers can see a click outside the row and end the edit.
        /// </summary>
        private void StartEditItem(TextBox textBox)
        {
            textBox.Focusable = true;
            // The pre-edit name kept in Tag is what EndEditItem passes as the old name to
            // RenameItem and restores if the rename is refused.
            textBox.Tag = textBox.Text;
            textBox.IsReadOnly = false;
            textBox.Background = SystemColors.WindowBrush;

            textBox.CaretIndex = textBox.Text.Length;
            textBox.Focus();
            textBox.CaptureMouse();

            // Relies on the text box being a direct child of the row DockPanel built by
            // CreateNewItem.
            var panel = textBox.Parent as System.Windows.Controls.DockPanel;

            panel.PreviewMouseDown += DockPanel_PreviewMouseDown;
            panel.PreviewMouseUp += DockPanel_PreviewMouseUp;
            panel.PreviewKeyDown += DockPanel_PreviewKeyDown;

            textBox.LostKeyboardFocus += TextBox_LostKeyboardFocus;
            textBox.LostFocus += TextBox_LostFocus;
        }

        /// <summary>
        /// All handlers are detached before anything else. Repeated calls, from the
        /// LostKeyboardFocus and LostFocus pair or from a selection change, therefore do nothing
        /// after the first, which has already made the box read-only.
        /// </summary>
        private void EndEditItem(TextBox textBox)
        {
            var panel = textBox.Parent as System.Windows.Controls.DockPanel;

            textBox.LostKeyboardFocus -= TextBox_LostKeyboardFocus;
            textBox.LostFocus -= TextBox_LostFocus;
            panel.PreviewKeyDown -= DockPanel_PreviewKeyDown;
            panel.PreviewMouseDown -= DockPanel_PreviewMouseDown;
            panel.PreviewMouseUp -= DockPanel_PreviewMouseUp;

            // A read-only box means no edit session is open, for example a row left by selection
            // change that was never edited, so there is nothing to commit.
            if (textBox.IsReadOnly)
            {
                return;
            }

            textBox.Background = new SolidColorBrush(Colors.Transparent);
            textBox.IsReadOnly = true;
            textBox.ReleaseMouseCapture();

            var dm = GetDataMgr();
            string oldname = textBox.Tag as string;
            string newname = textBox.Text;
            // If the data context accepts the rename, the new name becomes its selected item. If
            // it refuses, the box shows the old name again so the row still matches the data
            // context.
            if (dm.RenameItem(oldname, newname))
            {
                dm.SelectedItem = newname;
            }
            else
            {
                textBox.Text = oldname;
            }
            textBox.Tag = null;
        }

        /// <summary>
        /// Returns the name unchanged when unused; otherwise it appends " (n)" counting from 1
        /// until unused. With "Range" and "Range (1)" taken, it returns "Range (2)", and
        /// duplicating "Range (1)" yields "Range (1) (1)".
        /// </summary>
        private string GenerateUniqueString(string startOfString)
        {
            var dm = GetDataMgr();
            var items = dm.Items;

            if (items.Contains(startOfString) == false)
            {
                return startOfString;
            }

            string ret = startOfString;
            int idx = 1;
            do
            {
                ret = string.Format("{0} ({1})", startOfString, idx++);
            }
            while (items.Contains(ret));

            return ret;
        }

        /// <summary>
        /// Throws rather than returning null, so every caller depends on DataContext already being
        /// an IListManagerDataContext.
        /// </summary>
        internal IListManagerDataContext GetDataMgr()
        {
            if (!(DataContext is IListManagerDataContext dm))
            {
                throw new System.Exception("DataContext is not set or is not an IListManagerDataContext");
            }

            return dm;
        }

        #endregion

        #region - UI events

        /// <summary>
        /// A null hit test means the press landed outside the row's content, which is visible here
        /// because of mouse capture. Focusing the row's ListBoxItem pulls keyboard focus off the
        /// text box, and that ends the edit.
        /// </summary>
        private void DockPanel_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var panel = sender as System.Windows.Controls.DockPanel;
            if (panel?.InputHitTest(e.GetPosition(panel)) == null)
            {
                var lb = panel.Parent as System.Windows.UIElement;
                lb.Focus();
            }
        }

        /// <summary>
        /// A release inside the row is marked handled so it goes no further to the ListBoxItem or
        /// ListBox while the row is being edited.
        /// </summary>
        private void DockPanel_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var panel = sender as System.Windows.Controls.DockPanel;
            if (panel?.InputHitTest(e.GetPosition(panel)) != null)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focus entering any part of a row selects that row, keeping ListBox selection in step
        /// with the keyboard.
        /// </summary>
        private void DockPanel_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var panel = sender as System.Windows.Controls.DockPanel;
            ItemsList.SelectedItem = panel?.Parent;
        }

        /// <summary>
        /// Escape and Return both end editing by moving focus to the row container. Both commit the
        /// typed name, since EndEditItem has no knowledge of which key was pressed.
        /// </summary>
        private void DockPanel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var panel = sender as System.Windows.Controls.DockPanel;
            if (e.Key == Key.Escape || e.Key == Key.Return)
            {
                e.Handled = true;
                var lb = panel.Parent as System.Windows.UIElement;
                lb.Focus();
            }
        }

        /// <summary>
        /// Either focus-loss handler may fire first. The first one commits, and the other hits the
        /// read-only early return in EndEditItem.
        /// </summary>
        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            EndEditItem(textBox);
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            EndEditItem(textBox);
        }

        /// <summary>
        /// Leaving a row first ends any edit on it, committing the name. The data context then gets
        /// the newly selected row's text, or null when nothing is selected, as after the last row
        /// is deleted. The casts hold because AddItem is the only code that adds to ItemsList.
        /// </summary>
        private void ItemsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(e.RemovedItems.Count > 0)
            {
                var removedItemCont = e.RemovedItems.Cast<System.Windows.Controls.ListBoxItem>().First();
                var textBox = getTextBoxOfItem(removedItemCont);
                EndEditItem(textBox);
            }

            var dm = GetDataMgr();
            if (e.AddedItems.Count > 0)
            {
                var addedItemCont = e.AddedItems.Cast<System.Windows.Controls.ListBoxItem>().First();
                var textBox = getTextBoxOfItem(addedItemCont);
                dm.SelectedItem = textBox.Text;
            }
            else
            {
                dm.SelectedItem = null;
            }
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // The default new-item name is made unique against the data context's items before the
            // data context is asked to add it.
            var newItemName = GenerateUniqueString(Autodesk.SteelConnectionsUI.Properties.Resources.RvtExtString_RangesListNewItem);
            var dm = GetDataMgr();
            if (dm.AddItem(newItemName))
            {
                var item = AddItem(newItemName);
                ItemsList.Focus();
                // The new row is laid out before it is selected, scrolled to and put into edit
                // mode, so its text box can take focus.
                ItemsList.UpdateLayout();
                ItemsList.SelectedItem = item;
                ItemsList.ScrollIntoView(item);
                // Raising Click runs RenameButton_Click on the row just selected, so the user can
                // type the real name at once.
                RenameButton.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));//Rename newly created Item
            }

            // Runs even when the data context refused the add, in which case the list is
            // unchanged.
            EnableButtons();
        }

        private void RenameButton_Click(object sender, RoutedEventArgs e)
        {
            // Renaming only opens the edit session here; the commit happens later in EndEditItem.
            var selectedIdx = ItemsList.SelectedIndex;
            if (selectedIdx == -1)
            {
                return;
            }

            var item = ItemsList.SelectedItem as System.Windows.Controls.ListBoxItem;
            var textBox = getTextBoxOfItem(item);
            StartEditItem(textBox);
        }

        private void DuplicateButton_Click(object sender, RoutedEventArgs e)
        {
            var selectedIdx = ItemsList.SelectedIndex;
            if (selectedIdx == -1)
            {
                return;
            }

            var item = ItemsList.SelectedItem as System.Windows.Controls.ListBoxItem;
            var textBox = getTextBoxOfItem(item);
            var oldname = textBox.Text.ToString();
            // The copy gets a unique name derived from the selected one and is appended at the
            // end. Selection stays on the original row and no edit starts.
            var newName = GenerateUniqueString(oldname);

            var dm = GetDataMgr();
            if (dm.DuplicateItem(oldname, newName))
            {
                AddItem(newName);
                ItemsList.UpdateLayout();
            }
        }

        /// <summary>
        /// Removes the selected row from the display even if RemoveItem returns false. The
        /// selection then moves to the same index, which is the next row. With three rows and index
        /// 2 deleted, the index is clamped to 1; deleting the only row leaves -1 and no selection.
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            var selectedIdx = ItemsList.SelectedIndex;
            if (selectedIdx == -1)
            {
                return;
            }

            // Unlike GetDataMgr, a missing data context makes this handler return silently.
            if (!(DataContext is IListManagerDataContext dm))
            {
                return;
            }

            var item = ItemsList.SelectedItem as System.Windows.Controls.ListBoxItem;
            var textBox = getTextBoxOfItem(item);
            bool bRemovedFromDB = dm.RemoveItem(textBox.Text);
            ItemsList.Items.Remove(ItemsList.SelectedItem);
            ItemsList.UpdateLayout();

            if (selectedIdx >= ItemsList.Items.Count)
            {
                selectedIdx = ItemsList.Items.Count - 1;
            }
            if (selectedIdx >= 0 && selectedIdx < ItemsList.Items.Count)
            {
                ItemsList.SelectedItem = ItemsList.Items[selectedIdx];
            }

            EnableButtons();
        }

        /// <summary>
        /// Removing the handler before adding it keeps one subscription even if Loaded fires more
        /// than once. The rows are then rebuilt in dm.Items order and the first is selected, or
        /// none if the list is empty.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var dm = DataContext as IListManagerDataContext;
            if(dm == null)
            {
                return;
            }

            dm.FlaggedItemsChanged -= HandleErrorsChangedEvent;
            dm.FlaggedItemsChanged += HandleErrorsChangedEvent;

            ItemsList.Items.Clear();
            ListBoxItem firstItem = null;
            foreach (var s in dm.Items)
            {
                var lbi = AddItem(s);
                if (firstItem == null)
                {
                    firstItem = lbi;
                }
            }

            // Selecting the first row raises SelectionChanged, which pushes its name to the data
            // context as SelectedItem.
            ItemsList.SelectedItem = firstItem;
            ItemsList.UpdateLayout();

            EnableButtons();
        }

        /// <summary>
        /// Rename, duplicate and delete all need a selected row, and they are enabled whenever the
        /// list has at least one row.
        /// </summary>
        private void EnableButtons()
        {
            RenameButton.IsEnabled = DuplicateButton.IsEnabled = DeleteButton.IsEnabled = ( ItemsList.Items.Count > 0 );
        }

        /// <summary>
        /// Shows the marker on each row whose text equals a flagged name, then hides it on visible
        /// markers whose names are not flagged. With flags {"A"} and rows A and B whose marker is
        /// showing, A is shown and B hidden. A flagged name with no row adds null, which ShowError
        /// ignores.
        /// </summary>
        public void HandleErrorsChangedEvent(object sender, IEnumerable<string> flaggedItems)
        {
            var itemsToShowError = new List<ListBoxItem>();
            foreach (var flaggedItem in flaggedItems)
            {
                itemsToShowError.Add(ItemsList.Items.Cast<ListBoxItem>().FirstOrDefault(lbi => getTextBoxOfItem(lbi)?.Text == flaggedItem));
            }
            foreach(var itemToShowError in itemsToShowError)
            {
                ShowError(itemToShowError);
            }

            // The query is lazy and runs in the loop below, after the flagged rows are shown. The
            // name filter keeps those rows from being hidden again.
            var itemsToHideError = ItemsList.Items.Cast<ListBoxItem>()
                .Where(lbi => { var border = getBorderOfItem(lbi); return border == null? false : border.Visibility == Visibility.Visible; } )
                .Where(lbi => !flaggedItems.Contains(getTextBoxOfItem(lbi)?.Text));
            foreach (var itemToHideError in itemsToHideError)
            {
                HideError(itemToHideError);
            }
        }

        public void ShowError(ListBoxItem item)
        {
            var errorBorder = getBorderOfItem(item);
            if( errorBorder != null)
                errorBorder.Visibility = Visibility.Visible;
        }

        public void HideError(ListBoxItem item)
        {
            var errorBorder = getBorderOfItem(item);
            if (errorBorder != null)
                errorBorder.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region - helpers

        /// <summary>
        /// Builds a row with the Border added before the TextBox: the Border docks right and
        /// LastChildFill lets the TextBox take the rest. getTextBoxOfItem and getBorderOfItem
        /// depend on this child order.
        /// </summary>
        private DockPanel CreateNewItem(string itemName)
        {
            TextBox textBox = new TextBox();
            textBox.Text = itemName;
            textBox.IsReadOnly = true;
            textBox.Background = new SolidColorBrush(Colors.Transparent);
            textBox.BorderThickness = new Thickness(0);
            textBox.HorizontalAlignment = HorizontalAlignment.Stretch;

            // change template for textbox: not show textbox border in read-only mode and show textbox content with ... if doesn't fit entirely
            var style = new Style { TargetType = typeof(TextBox) };
            // While the box lacks keyboard focus, its template is swapped for a TextBlock bound to
            // Text. It then shows no border and trims long names with an ellipsis; with focus, the
            // normal editable template returns.
            var trigger = new DataTrigger { Binding = new System.Windows.Data.Binding("IsKeyboardFocused") { RelativeSource = System.Windows.Data.RelativeSource.Self }, Value = false };
            var setter = new Setter();
            setter.Property = TemplateProperty;

            var textBlockFactory = new FrameworkElementFactory(typeof(TextBlock));
            textBlockFactory.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("Text") { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent });
            textBlockFactory.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            setter.Value = new ControlTemplate { TargetType = typeof(TextBox), VisualTree = textBlockFactory };
            trigger.Setters.Add(setter);
            style.Triggers.Add(trigger);
            textBox.Style = style;

            var panel = new DockPanel()
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                LastChildFill = true
            };
#pragma warning disable CA1416
            panel.GotKeyboardFocus += DockPanel_GotKeyboardFocus;
#pragma warning restore CA1416

            // A 14-wide marker that stays collapsed until ShowError. Its tooltip is
            // FlaggedItemMessage read once when the row is built, so later changes to the message
            // do not reach existing rows.
            var errorborder = new Border()
            {
                Background = SystemColors.ControlBrush,
                Width = 14,
                VerticalAlignment = VerticalAlignment.Stretch,
                ToolTip = GetDataMgr()?.FlaggedItemMessage,
                Visibility = Visibility.Collapsed
            };
            DockPanel.SetDock(errorborder, Dock.Right);
            var errorImg = new System.Windows.Controls.Image()
            {
                Width = 14,
                Source = new BitmapImage(new Uri(@"/Autodesk.SteelConnectionsUI;component/Resources/Error_24.png", UriKind.Relative)),
                Stretch = Stretch.Uniform
            };
            errorborder.Child = errorImg;

            panel.Children.Add(errorborder);
            panel.Children.Add(textBox);
            return panel;
        }

        /// <summary>
        /// Checks child 0 and then child 1, so both layouts are handled. Rows from CreateNewItem
        /// have the TextBox at child 1. Returns null for a null item or a row without a TextBox.
        /// </summary>
        private TextBox getTextBoxOfItem(ListBoxItem item)
        {
            if (item == null)
            {
                return null;
            }

            if (item.Content is System.Windows.Controls.DockPanel panel && panel.Children.Count > 0)
            {
                if (panel.Children[0] is System.Windows.Controls.TextBox)
                {
                    return panel.Children[0] as System.Windows.Controls.TextBox;
                }
                else if (panel.Children.Count > 1 && panel.Children[1] is System.Windows.Controls.TextBox)//must have errorborder
                {
                    return panel.Children[1] as System.Windows.Controls.TextBox;
                }
            }
            return null;

        }

        /// <summary>
        /// Checks child 1 and then child 0. For rows from CreateNewItem, child 1 is the TextBox, so
        /// the Border is found at child 0.
        /// </summary>
        private Border getBorderOfItem(ListBoxItem item)
        {
            if (item == null)
            {
                return null;
            }

            if (item.Content is System.Windows.Controls.DockPanel panel && panel.Children.Count > 0)
            {
                if (panel.Children.Count > 1 && panel.Children[1] is Border)
                {
                    return panel.Children[1] as Border;
                }
                else if (panel.Children[0] is Border)//only errorborder
                {
                    return panel.Children[0] as Border;
                }
            }
            return null;
        }

        #endregion ///< helpers

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dm = DataContext as IListManagerDataContext;
            // Before the control is loaded, subscribing is left to UserControl_Loaded, which also
            // builds the rows.
            if (IsLoaded && dm != null)
            {
                dm.FlaggedItemsChanged += HandleErrorsChangedEvent;
            }
        }

        /// <summary>
        /// Running source of automation-id suffixes, advanced by AddItem.
        /// </summary>
        private int ItemAutomationID;
    }
}
