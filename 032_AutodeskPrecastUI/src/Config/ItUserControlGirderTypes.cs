using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Linq;
using System.Windows.Forms;

using JalranixLocalisation;
using Autodesk.Revit.DB;

using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.UserInterface;
using Jalranix.ZALRERIO.Config;

namespace Autodesk.Precast.UI.Config
{
    public class ItUserControlGirderTypes : ValidatableUserControl
    {
        public ItUserControlGirderTypes(Autodesk.Revit.DB.Document doc)
        {
            InitializeComponent();

            JalranixLocalisation.Localisation.Localise(this);
            this.doc = doc;
            // The family list and the category used for family types both come from this category.
            builtInCat = BuiltInCategory.OST_StructuralFraming;

            this.RegisterValidatingEvent();
        }


        public void initDialog(Autodesk.Revit.DB.Document doc, ItCfgNode node)
        {
            this.doc = doc;
            this.node = node;
            Category cat = builtInCat.getCategory(this.doc);

            // This returns before any column is added, so the grid stays without columns or rows.
            if (node.isNull() || cat.isNull())
            {
                return;
            }

            DataGridViewTextBoxColumn girderHeightTextColumn = new DataGridViewTextBoxColumn();
            girderHeightTextColumn.HeaderText = Localisation.Localise("girderHeight");
            UiValidator grdHeightUiVal = new UiValidator(() => SpecTypeId.Length, null, doc);
            grdHeightUiVal.AddDoubleValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            // The add order fixes the column indices: height is 0, family is 1 and family type is
            // 2. girderHeightColumn, familyColumn and familyTypeColumn must match this order, or
            // rows are filled and read from the wrong cells.
            girderTypesGridView.Columns.Add(girderHeightTextColumn);
            this.RegisterGridViewColumnToValidator(girderHeightTextColumn, grdHeightUiVal);

            famColumn = new ItDataGridGirderFamilyColumn(this.girderTypesGridView, builtInCat, this.doc);
            famColumn.HeaderText = Localisation.Localise("familyname");

            girderTypesGridView.Columns.Add(famColumn);

            ItDataGridFamilyTypeColumn ftColumn = new ItDataGridFamilyTypeColumn(girderTypesGridView, this.doc, cat, familyColumn, true, ProductType.Girder, FamilyGroup.Framing);

            girderTypesGridView.Columns.Add(ftColumn);

            IList<ItCfgNode> nodes = node.getNamedChildren("girderType");

            if (nodes.Any())
            {
                foreach (ItCfgNode childNode in nodes)
                {
                    int r = girderTypesGridView.Rows.Add(new DataGridViewRow());

                    DataGridViewComboBoxCell fc = new DataGridViewComboBoxCell();
                    // Each combo cell gets the column's name list, so a stored family name shows
                    // only if it is in that list.
                    fc.DataSource = famColumn.DataSource;
                    fc.Value = childNode["girderFamily"].value;
                    girderTypesGridView.Rows[r].Cells[familyColumn] = fc;

                    DataGridViewButtonCell dftc = new DataGridViewButtonCell();
                    dftc.Value = childNode["girderFamilyType"].value;
                    girderTypesGridView.Rows[r].Cells[familyTypeColumn] = dftc;

                    DataGridViewTextBoxCell girderHeightTextCell = new DataGridViewTextBoxCell();
                    girderHeightTextCell.Value = DocumentExtensions.doubleToDisplayUnitString(doc, childNode["girderHeight"].valueAsDouble, SpecTypeId.Length);

                    girderTypesGridView.Rows[r].Cells[girderHeightColumn] = girderHeightTextCell;
                }
            }


            girderTypesGridView.AutoGenerateColumns = false;
        }

        /// <summary>
        /// This method is called each time when a cell was clicked and further more the underlying column
        /// type is checked in the sense it is instancable from ItRowSpecificColumn. If it is the list
        /// box is shown by using the item collection which where build as the cell was rendered
        /// </summary>
        /// <param name="dataGrid">the datagrid view which tells the actual column type</param>
        /// <param name="rowIndex">the clicked row</param>
        /// <param name="columnIndex">the clicked column</param>
        private void dataGridDescriptionObjects_CellButtonEvent(DataGridView dataGrid, int rowIndex, int columnIndex)
        {
            /// return immediately if there is a problem with the type info about the incoming parameters
            if (dataGrid.isNull() || rowIndex < 0 || columnIndex < 0)
            {
                return;
            }

            /// try to convert to a ItRowSpecificColumn type and to get the cell of the clicked item
            ItRowSpecificColumn col = dataGrid.Columns[columnIndex] as ItRowSpecificColumn;

            /// return immediately if have problem with the type info
            if (col.isNotNull() == false)
            {
                return;
            }

            /// construct a contextmenu while asking the column of items to be shown
            List<string> list;
            if (col.getItems(rowIndex, out list))
            {
                /// extract the rectangle of the cell in datagrid coordinates
                Rectangle cellRect = dataGrid.GetCellDisplayRectangle(columnIndex, rowIndex, true);

                // create a context menue
                ContextMenuStrip dropDownList = new ContextMenuStrip();

                /// fill the context memu with the items of the actual kind of content in cell
                foreach (string item in list)
                {
                    ToolStripMenuItem dropDownItem = new ToolStripMenuItem(item);
                    // The click handler writes into CurrentCell, not into the cell saved here.
                    // This relies on the cell that opened the menu still being current when an
                    // item is picked.
                    dropDownItem.Click += new EventHandler(toolStripDropDownItem_DropDownItemClicked);
                    dropDownList.Items.Add(dropDownItem);
                }

                // calculate the location of the open context menu and show it
                Point point = cellRect.Location;
                // The menu opens just below the cell. For example, a cell at (40, 22) with height
                // 22 gives (40, 44) in grid coordinates, which is then mapped to screen
                // coordinates.
                point.Y += cellRect.Height;

                dropDownList.Show(dataGrid.PointToScreen(point));
            }
        }

        private void GirderTypesGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGridDescriptionObjects_CellButtonEvent(sender as DataGridView, e.RowIndex, e.ColumnIndex);
        }

        private void dataGridDescriptionObjects_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The type comparison is exact, so subclasses of the combo editing control are not
            // adjusted.
            if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                /// try to convert the edit control into to a ComboBox
                ComboBox comboBox = e.Control as ComboBox;

                if (comboBox.isNotNull())
                {
                    /// adjust the drop down width of the list item widths
                    famColumn.DropDownWidth = comboBox.adjustComboDropDownWidth();
                }
            }
        }

        /// <summary>
        /// This method is called of an element of the contextmenu is clicked and handles the further steps.
        /// So it finds out the clicked item and sets it as value for the clicked cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripDropDownItem_DropDownItemClicked(object sender, EventArgs e)
        {
            /// get the selected cell from the datagridview
            DataGridViewCell cell = girderTypesGridView.CurrentCell;

            /// the text of the clicked menu item
            string itemText = sender.ToString();

            /// set the text of the selected item as value into the clicked cell
            cell.Value = itemText;
        }


        public void getDataFromDlg()
        {
            if (node.isNull())
            {
                return;
            }

            // All children are dropped and rebuilt from the grid, so the saved order is the row
            // order. If initDialog never set node, nothing is written.
            node.removeChildren();
            node.panelName = "panelGirderTypes";

            foreach (DataGridViewRow row in girderTypesGridView.Rows)
            {
                // This skips the placeholder row that the grid keeps for entering a new row.
                if (!row.IsNewRow)
                {
                    ItCfgNode branch = node.appendChild("girderType");
                    branch.hideThisAndChildren = true;

                    ItCfgNode childNode = branch.appendChild("girderFamily");
                    childNode.hideThisAndChildren = true;
                    string gf = row.Cells[familyColumn].Value.isNotNull() ? row.Cells[familyColumn].Value.ToString() : string.Empty;
                    string marker = ItConstants.LoadedCategoryOrFamilyMarker;
                    /// test whether gf ends with the marker
                    if (gf.EndsWith(marker))
                    {
                        // Only a trailing marker is stripped. For example, "Beam A" followed by
                        // the marker is saved as "Beam A".
                        gf = gf.Remove(gf.Length - marker.Length);
                    }
                    childNode.value = gf;

                    childNode = branch.appendChild("girderFamilyType");
                    childNode.hideThisAndChildren = true;
                    childNode.value = row.Cells[familyTypeColumn].Value.isNotNull() ? row.Cells[familyTypeColumn].Value.ToString() : string.Empty;

                    childNode = branch.appendChild("girderHeight");
                    childNode.hideThisAndChildren = true;
                    // An empty height cell is stored as 0, which still passes the >= 0 check. The
                    // text is parsed with the same Length spec that initDialog used to format it.
                    childNode.valueAsDouble = row.Cells[girderHeightColumn].Value.isNotNull()
                                              ? doc.displayUnitStringToDouble(row.Cells[girderHeightColumn].Value.ToString(), SpecTypeId.Length)
                                              : 0;
                }
            }
        }

        private void girderTypesGridView_KeyUp(object sender, KeyEventArgs e)
        {
            DataGridViewCell cell = girderTypesGridView.CurrentCell;
            if (cell.isNotNull())
            {
                if (e.KeyCode == Keys.Space)
                {
                    dataGridDescriptionObjects_CellButtonEvent(sender as DataGridView, cell.RowIndex, cell.ColumnIndex);
                }

                if (e.KeyCode == Keys.Insert)
                {
                    // The blank row is inserted at the current index, and the current row and all
                    // rows below it shift down by one.
                    girderTypesGridView.Rows.Insert(cell.RowIndex, new DataGridViewRow());
                }
            }
        }

        /// <summary>
        /// Attaching a handler, even an empty one, stops the grid from showing its default error
        /// dialog, for example when a stored family name is not among the combo items.
        /// </summary>
        private void girderTypesGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.girderTypesGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.girderTypesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // girderTypesGridView
            // 
            this.girderTypesGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.girderTypesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.girderTypesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.girderTypesGridView.Location = new System.Drawing.Point(0, 0);
            this.girderTypesGridView.Name = "girderTypesGridView";
            this.girderTypesGridView.Size = new System.Drawing.Size(899, 470);
            this.girderTypesGridView.TabIndex = 0;
            this.girderTypesGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GirderTypesGridView_CellMouseClick);
            this.girderTypesGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.girderTypesGridView_DataError);
            this.girderTypesGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.girderTypesGridView_KeyUp);
            this.girderTypesGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridDescriptionObjects_EditingControlShowing);
            // 
            // ItUserControlGirderTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.girderTypesGridView);
            this.Name = "ItUserControlGirderTypes";
            this.Size = new System.Drawing.Size(899, 470);
            ((System.ComponentModel.ISupportInitialize)(this.girderTypesGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Autodesk.Revit.DB.Document doc;

        private ItCfgNode node;

        private System.ComponentModel.IContainer components;

        private DataGridView girderTypesGridView;

        private Autodesk.Revit.DB.BuiltInCategory builtInCat;

        /// <summary>
        /// These indices follow the Columns.Add order in initDialog.
        /// </summary>
        private readonly int familyColumn = 1;
        private readonly int familyTypeColumn = 2;
        private readonly int girderHeightColumn = 0;
        private ItDataGridGirderFamilyColumn famColumn;
    }
}
