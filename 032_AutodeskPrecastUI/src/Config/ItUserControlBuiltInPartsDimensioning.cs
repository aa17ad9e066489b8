/*
 * Edits the dimensioning entries stored under a config node, using a grid with four columns: a
 * category combo, family and family-type button cells, and a description text box. initDialog must
 * run first: it builds the columns and loads one row per stored entry, filling the data list so
 * that entry i belongs to row i. Combo commits, context-menu picks, Backspace and row deletion
 * keep that list in step with the grid. getDataFromDlg then rebuilds the node's children from the
 * rows and the list.
 */
using Jalranix;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.UserInterface;
using JalranixLocalisation;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Config
{
    using ElementType = Autodesk.Revit.DB.ElementType;
  public class ItUserControlBuiltInPartsDimensioning : UserControl
  {
    private Document doc;
    private ItCfgNode node;
    /// <summary>
    /// This field is never assigned, so it stays 0, which matches the category column being added
    /// first in initDialog.
    /// </summary>
    private readonly int categoryColumn;
    private readonly int familyColumn = 1;
    private readonly int familyTypeColumn = 2;
    private readonly int dimensionDecriptionColumn = 3;
    /// <summary>
    /// The list runs parallel to the grid rows, so every row added or removed must be mirrored
    /// here. Lookups check the index against Count before reading.
    /// </summary>
    private List<ItCategoryComboBoxData> data;
    private ItDataGridCategoryColumn catCol;

    private IContainer components;
    private DataGridView dataGridDimensioning;

    public ItUserControlBuiltInPartsDimensioning()
    {
      InitializeComponent();
      Localisation.Localise(this);
    }

    public void initDialog(Document doc, ItCfgNode node)
    {
      this.doc = doc;
      this.node = node;

      // Without a node there is nothing to load, so no columns are created; getDataFromDlg
      // likewise returns early.
      if (node.isNull())
      {
        return;
      }

      // Columns are added in the order category, family, family type, description, and this order
      // must match the index fields above. The family column reads each row's category cell, and
      // the type column also reads the family cell.
      catCol = new ItDataGridCategoryColumn(dataGridDimensioning, categoryColumn, this.doc);
      dataGridDimensioning.Columns.Add(catCol);

      dataGridDimensioning.Columns.Add(new ItDataGridFamilyColumn(dataGridDimensioning, this.doc, categoryColumn));
      ItDataGridFamilyTypeColumn ftC = new ItDataGridFamilyTypeColumn(dataGridDimensioning, this.doc, categoryColumn, familyColumn);
      dataGridDimensioning.Columns.Add(ftC);

      DataGridViewTextBoxColumn descCol = new DataGridViewTextBoxColumn();
      descCol.HeaderText = JalranixLocalisation.Localisation.Localise("columnDescription");
      dataGridDimensioning.Columns.Add(descCol);

      data = new List<ItCategoryComboBoxData>();

      var entryDimensionNodes = node.getNamedChildren(ItCategoryComboBoxData.entryDimensionNode);

      // test category data.
      if (entryDimensionNodes.Any())
      {
        // attention: we also need subcategories cause e.g. the category ''Doors'' may contain subordinate categories like ''Containers''.
        Categories categories = doc.Settings.Categories;
        var cat = categories.OfType<Category>().ToList();

        // the next collector finds also symbols of unavailable categories, but not of sub categories.
        var collector = new FilteredElementCollector(doc).OfClass(typeof(ElementType));
        var elemenetTypes = collector.OfType<ElementType>();

        foreach (var currNode in entryDimensionNodes)
        {
          string catName = currNode[ItCategoryComboBoxData.categoryNode].value;
          ElementType elementType = null;
          ElementId id = null;

          // Entries whose category data or element id can't be resolved in this document get no
          // row and no list entry, so the next save drops them.
          var catComboBoxData = ItCategoryComboBoxData.createCategoryDataForNode(cat, elemenetTypes, currNode, doc, out elementType, out id);
          if (catComboBoxData.isNull() || id.isNull())
          {
            continue;
          }

          // add cells.
          int rowIndex = dataGridDimensioning.Rows.Add(new DataGridViewRow());
          var cell = new DataGridViewComboBoxCell();
          cell.DataSource = catCol.DataSource;
          cell.ValueMember = catCol.valueMember;
          cell.DisplayMember = catCol.displayMember;
          cell.Value = id;
          dataGridDimensioning.Rows[rowIndex].Cells[categoryColumn] = cell;

          var buttonCell = new DataGridViewButtonCell();
          buttonCell.Value = currNode[ItCategoryComboBoxData.familyNode].value;
          dataGridDimensioning.Rows[rowIndex].Cells[familyColumn] = buttonCell;

          buttonCell = new DataGridViewButtonCell();
          buttonCell.Value = currNode[ItCategoryComboBoxData.familyTypeNode].value;
          dataGridDimensioning.Rows[rowIndex].Cells[familyTypeColumn] = buttonCell;

          buttonCell = new DataGridViewButtonCell();
          buttonCell.Value = currNode[ItCategoryComboBoxData.familyTypeNode].value;
          dataGridDimensioning.Rows[rowIndex].Cells[familyTypeColumn] = buttonCell;

          DataGridViewTextBoxCell tbCell = new DataGridViewTextBoxCell();
          tbCell.Value = currNode[ItCategoryComboBoxData.dimensionDescription].value;
          dataGridDimensioning.Rows[rowIndex].Cells[dimensionDecriptionColumn] = tbCell;

          // The entry is added only after its row, so the list index stays equal to the row index.
          data.Add(catComboBoxData);
        }
      }
      else
      {
        // add standard.
        ItCategoryComboBoxData catData = new ItCategoryComboBoxData(BuiltInCategory.INVALID, this.doc);
        data.Add(catData);
      }

      dataGridDimensioning.AutoGenerateColumns = false;
    }

    private void dataGridDimensioning_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
      {
        ComboBox cmb = (ComboBox)e.Control;
        if (cmb.isNotNull())
        {
          // Removing before adding leaves exactly one subscription, even when the same editing
          // control is shown many times.
          cmb.SelectionChangeCommitted -= this.comboBoxCell_SelectionChangeCommitted;
          cmb.SelectionChangeCommitted += this.comboBoxCell_SelectionChangeCommitted;

          catCol.DropDownWidth = cmb.adjustComboDropDownWidth();
        }
      }
    }

    private void comboBoxCell_SelectionChangeCommitted(object sender, EventArgs e)
    {
      var comboBoxCell = this.dataGridDimensioning.CurrentCell;
      var comboBox = (ComboBox)sender;

      // A row index equal to Count is the grid's new row and gets a fresh entry appended below.
      // Any larger index means the list lags the grid, so the change is ignored.
      if (comboBox.isNull() || comboBoxCell.isNull() || data.Count < comboBoxCell.RowIndex)
      {
        return;
      }

      ItCategoryComboBoxData catData = null;

      if (data.Count == comboBoxCell.RowIndex)
      {
        catData = new ItCategoryComboBoxData(BuiltInCategory.INVALID, this.doc);
        data.Add(catData);
      }
      else
      {
        catData = data.ElementAt(comboBoxCell.RowIndex);
      }

      // if the combobox has been directly clicked, without the subcategory button we have no subcategory data.
      var comboItem = comboBox.SelectedItem as ItCategoryComboBoxData;

      // only take over the content when the item is new.
      if (comboItem.isNotNull() && !(catData.Equals(comboItem)))
      {
        catData.id = comboItem.id;
        catData.category = comboItem.category;
        catData.elementType = comboItem.elementType;
        catData.families = null;

        dataGridDimensioning.CurrentRow.Cells[familyColumn].Value = string.Empty;
        dataGridDimensioning.CurrentRow.Cells[familyTypeColumn].Value = string.Empty;
        dataGridDimensioning.Invalidate();
      }
    }

    private void toolStripDropDownItem_DropDownItemClicked(object sender, EventArgs e)
    {
      var gridCell = this.dataGridDimensioning.CurrentCell;
      // The sender is the clicked menu item, and its string form is its text, which becomes the
      // cell value.
      var selectedText = sender.ToString();
      gridCell.Value = selectedText;

      // Only family and type picks are copied into the row's entry; other columns just receive the
      // text.
      if (gridCell.ColumnIndex == familyColumn)
      {
        data.ElementAt(gridCell.RowIndex).familyName = selectedText;
      }

      if (gridCell.ColumnIndex == familyTypeColumn)
      {
        data.ElementAt(gridCell.RowIndex).familySymbolName = selectedText;
      }
    }

    private void dataGridDimensioning_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      dataGridDimensioning_CellButtonEvent(sender as DataGridView, e.RowIndex, e.ColumnIndex);
    }

    /// <summary>
    /// Both a mouse click and the Space key end up here. A menu appears only for columns that
    /// derive from ItRowSpecificColumn and return at least one item.
    /// </summary>
    private void dataGridDimensioning_CellButtonEvent(DataGridView dataGrid, int rowIndex, int columnIndex)
    {
      if (dataGrid.isNull() || rowIndex < 0 || columnIndex < 0)
      {
        return;
      }

      if (dataGrid.Columns[columnIndex] is ItRowSpecificColumn c && c.getItems(rowIndex, out var strings))
      {
        var r = dataGrid.GetCellDisplayRectangle(columnIndex, rowIndex, true);

        var contextMenu = new ContextMenuStrip();

        foreach (var s in strings)
        {
          var menuEntry = new ToolStripMenuItem(s);
          menuEntry.Click += toolStripDropDownItem_DropDownItemClicked;
          contextMenu.Items.Add(menuEntry);
        }

        // The menu opens just below the cell: a cell at (200, 40) with height 22 opens at grid
        // point (200, 62), which is then converted to screen coordinates.
        var menuStripLocation = r.Location;
        menuStripLocation.Y += r.Height;
        contextMenu.Show(dataGrid.PointToScreen(menuStripLocation));
      }
    }
    private void dataGridDimensioning_KeyUp(object sender, KeyEventArgs e)
    {
      var c = dataGridDimensioning.CurrentCell;

      if (c.isNotNull())
      {
        if (e.KeyCode == Keys.Space)
        {
          dataGridDimensioning_CellButtonEvent(sender as DataGridView, c.RowIndex, c.ColumnIndex);
        }

        // Column 0 is the category combo, so it is excluded. Backspace on the family clears both
        // the family and the type, since the type depends on the family; Backspace on the type
        // clears only the type.
        if (c.ColumnIndex > 0)
        {
          if (e.KeyCode == Keys.Back && c.RowIndex < data.Count)
          {
            ItCategoryComboBoxData catData = data.ElementAt(c.RowIndex);
            if (c.ColumnIndex == familyColumn || c.ColumnIndex == familyTypeColumn)
            {
              if (c.ColumnIndex == familyColumn)
              {
                dataGridDimensioning.CurrentRow.Cells[familyColumn].Value = string.Empty;
                catData.familyName = string.Empty;
              }

              dataGridDimensioning.CurrentRow.Cells[familyTypeColumn].Value = string.Empty;
              catData.familySymbolName = string.Empty;
            }
          }
        }
      }
    }
    private void dataGridDimensioning_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
    {
      // Removing the matching entry keeps later rows aligned with their data. The new row has no
      // entry, which the index check covers.
      if (e.Row.Index < data.Count)
      {
        data.RemoveAt(e.Row.Index);
      }
    }
    /// <summary>
    /// This replaces all of the node's children with one entry per committed row that has data; the
    /// grid's new row is skipped. Call it only after initDialog.
    /// </summary>
    public void getDataFromDlg()
    {
      if (node.isNull())
      {
        return;
      }

      node.removeChildren();
      node.panelName = "panelBuiltInPartsDimensioning";

      foreach (DataGridViewRow r in dataGridDimensioning.Rows)
      {
        if (!(r.IsNewRow))
        {
          ItCategoryComboBoxData catData = r.Index < data.Count ? data.ElementAt(r.Index) : null;
          if (catData.isNotNull())
          {
            ItCfgNode cDimNode = node.appendChild(ItCategoryComboBoxData.entryDimensionNode);
            cDimNode.hideThisAndChildren = true;

            ItCfgNode catNode = cDimNode.appendChild(ItCategoryComboBoxData.categoryNode);
            catNode.hideThisAndChildren = true;

            var cat = catData.category;

            var elType = catData.elementType;
            // The category name falls back to the element type's .NET class name, and then to a
            // localised error text.
            catNode.value = cat.isNotNull() ? cat.Name : elType.isNotNull()? elType.GetType().Name:Localisation.Localise("error");

            ItCfgNode famNode = cDimNode.appendChild(ItCategoryComboBoxData.familyNode);
            famNode.hideThisAndChildren = true;
            // A null cell value is saved as an empty string, so each of the four child nodes is
            // always written.
            famNode.value = r.Cells[familyColumn].Value.isNotNull()?r.Cells[familyColumn].Value.ToString():string.Empty;

            ItCfgNode famTypeNode = cDimNode.appendChild(ItCategoryComboBoxData.familyTypeNode);
            famTypeNode.hideThisAndChildren = true;
            famTypeNode.value = r.Cells[familyTypeColumn].Value.isNotNull() ? r.Cells[familyTypeColumn].Value.ToString() : string.Empty;

            ItCfgNode descNode = cDimNode.appendChild(ItCategoryComboBoxData.dimensionDescription);
            descNode.hideThisAndChildren = true;
            descNode.value = r.Cells[dimensionDecriptionColumn].Value.isNotNull() ? r.Cells[dimensionDecriptionColumn].Value.ToString() : string.Empty;
          }
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Disposing components happens only on explicit disposal, not when the finalizer calls this
      // method.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This builds the grid to fill the control and wires the click, key, editing and row-deletion
    /// handlers that drive the logic above.
    /// </summary>
    private void InitializeComponent()
    {
      this.dataGridDimensioning = new DataGridView();
      ((ISupportInitialize)this.dataGridDimensioning).BeginInit();
      this.SuspendLayout();
      // 
      // dataGridDimensioning
      // 
      this.dataGridDimensioning.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridDimensioning.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridDimensioning.Dock = DockStyle.Fill;
      this.dataGridDimensioning.Location = new Point(0, 0);
      this.dataGridDimensioning.Name = "dataGridDimensioning";
      this.dataGridDimensioning.Size = new Size(825, 550);
      this.dataGridDimensioning.TabIndex = 0;
      this.dataGridDimensioning.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridDimensioning_CellMouseClick);
      this.dataGridDimensioning.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridDimensioning_EditingControlShowing);
      this.dataGridDimensioning.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dataGridDimensioning_UserDeletingRow);
      this.dataGridDimensioning.KeyUp += new KeyEventHandler(this.dataGridDimensioning_KeyUp);
      // 
      // ItUserControlBuiltInPartsDimensioning
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.dataGridDimensioning);
      this.Name = "ItUserControlBuiltInPartsDimensioning";
      this.Size = new Size(825, 550);
      ((ISupportInitialize)this.dataGridDimensioning).EndInit();
      this.ResumeLayout(false);
    }
  }
}
