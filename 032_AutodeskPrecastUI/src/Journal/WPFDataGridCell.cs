/*
 * Journals edits to WPF data grid cells and replays them. Selecting a cell subscribes to its
 * owning grid's CellEditEnding, and unselecting removes that handler. A committed text edit is
 * therefore recorded as a SetCellValue call with the new text. On playback SetCellValue writes
 * that text back into the cell.
 */
using System.Windows.Controls;
using System.Windows.Data;
using AddInJournalClient;
namespace Autodesk.Precast.UI.Journal
{
	[JournalControl(typeof(DataGridCell))]
	public class WPFDataGridCell : WPFJournalControl
	{
		public override void AddEventHandlers()
		{
			AddEventHandler(DataGridCell.SelectedEvent, "OnSelected");
			AddEventHandler(DataGridCell.UnselectedEvent, "OnUnselect");
		}
		private DataGrid GetDataGrid()
		{
			// Walks up the visual tree to the first ancestor whose exact type is DataGrid, so a
			// DataGrid subclass is not matched; returns null when the cell has no such ancestor.
			global::System.Windows.DependencyObject dependencyObject = global::System.Windows.Media.VisualTreeHelper.GetParent(Get<DataGridCell>());
			while (dependencyObject != null && dependencyObject.GetType() != typeof(DataGrid))
			{
				dependencyObject = global::System.Windows.Media.VisualTreeHelper.GetParent(dependencyObject);
			}
			return dependencyObject as DataGrid;
		}
		public void OnSelected(object sender, global::System.Windows.RoutedEventArgs e)
		{
			DataGrid dataGrid = GetDataGrid();
			if (dataGrid != null)
			{
				dataGrid.CellEditEnding += DataGrid_CellEditEnding;
			}
		}
		public void OnUnselect(object sender, global::System.Windows.RoutedEventArgs e)
		{
			DataGrid dataGrid = GetDataGrid();
			if (dataGrid != null)
			{
				dataGrid.CellEditEnding -= DataGrid_CellEditEnding;
			}
		}
		private void DataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
		{
			try
			{
				// Cancelled edits are not recorded; any exception, such as an editing element that
				// is not a TextBox, is written to the journal as a comment instead of leaving the
				// grid event.
				if (e.EditAction != DataGridEditAction.Commit)
				{
					return;
				}
				TextBox textBox = e.EditingElement as TextBox;
				Record("SetCellValue", textBox.Text);
			}
			catch (global::System.Exception ex)
			{
				JournalWriter.WriteComment(ex.ToString());
			}
		}
		public void SetCellValue(params string[] items)
		{
			// Only the first recorded value is used; an empty call does nothing.
			if (items.Length == 0)
			{
				return;
			}
			DataGrid dataGrid = GetDataGrid();
			DataGridCell dataGridCell = Get<DataGridCell>();
			// For the grid with this name, the value goes through the editing TextBox, its
			// bindings are pushed and the edit is committed; for other grids the cell's TextBlock
			// text is set and its Text binding pushed directly.
			if (dataGrid.Name == "dataGridDiameters")
			{
				dataGrid.BeginEdit();
				TextBox textBox = dataGridCell.Content as TextBox;
				textBox.Text = global::System.Convert.ToString(items[0]);
				BindingGroup bindingGroup = dataGridCell.BindingGroup;
				if (bindingGroup != null)
				{
					foreach (BindingExpressionBase bindingExpression in bindingGroup.BindingExpressions)
					{
						bindingExpression.UpdateSource();
					}
				}
				dataGrid.CommitEdit();
			}
			else
			{
				TextBlock textBlock = dataGridCell.Content as TextBlock;
				textBlock.Text = global::System.Convert.ToString(items[0]);
				BindingExpression bindingExpression2 = textBlock.GetBindingExpression(TextBlock.TextProperty);
				bindingExpression2.UpdateSource();
			}
		}
	}
}
