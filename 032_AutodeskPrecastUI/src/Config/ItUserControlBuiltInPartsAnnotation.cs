/*
 * Provides a configuration panel where each grid row pairs a Revit category with a family, a
 * family type, an annotation family and an annotation family type, and saves these rows as child
 * nodes of an ItCfgNode. initDialog must run first: it builds the five columns and fills one row
 * per stored entry, keeping the list data parallel to the grid rows by index. Mouse clicks and the
 * Space key open a context menu of choices from the clicked column, and the picked text goes into
 * both the cell and the matching data entry. getDataFromDlg writes every row with backing data
 * back into the node. ItDataGridAnnotationFamilyColumn supplies the annotation family choices,
 * which the control collects the first time that column is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.UserInterface;
using Jalranix.ZALRERIO.Config;

namespace Autodesk.Precast.UI.Config
    {
    using ElementType = Autodesk.Revit.DB.ElementType;
    /// <summary>
    /// Grid-based editor for annotation settings of built-in parts, one configuration entry per
    /// row.
    /// </summary>
    public class ItUserControlBuiltInPartsAnnotation : UserControl
        {
        /// <summary>
        /// Revit document used to resolve categories, element types and families.
        /// </summary>
        Document doc;

        /// <summary>
        /// Configuration node read by initDialog and rewritten by getDataFromDlg.
        /// </summary>
        ItCfgNode node;

        /// <summary>
        /// Column indices must match the order in which initDialog adds the columns: category,
        /// family, family type, annotation family, annotation family type.
        /// </summary>
        readonly int familyColumn = 1;

        readonly int familyTypeColumn = 2;

        /// <summary>
        /// Has no initializer, so it stays 0, which matches the category column being added first.
        /// </summary>
        readonly int categoryColumn;

        readonly int annotationFamilyColumn = 3;

        readonly int annotationFamilyTypeColumn = 4;

        /// <summary>
        /// Cache of families from the annotation categories, built on the first click in the
        /// annotation family column and reset to null by initDialog.
        /// </summary>
        List<Family> annotationFamilies = null;

        /// <summary>
        /// Holds one entry per grid row at the same index, so adding or deleting rows must keep
        /// both sides in step.
        /// </summary>
        List<ItCategoryComboBoxData> data;

        ItDataGridCategoryColumn catCol;

        ItDataGridAnnotationFamilyColumn annotFamCol;

        /// <summary>
        /// Builds the designer controls first so that localisation can reach their texts.
        /// </summary>
        public ItUserControlBuiltInPartsAnnotation()
            {
            InitializeComponent();
            JalranixLocalisation.Localisation.Localise(this);
            }

        /// <summary>
        /// Call before the panel is shown; it also adds the columns, so calling it twice on the
        /// same control would add a second set of columns.
        /// </summary>
        public void initDialog(Document doc, ItCfgNode node)
            {
            annotationFamilies = null;
            this.doc = doc;
            this.node = node;

            // With a null node there are no columns or rows, and data stays unset.
            if (node.isNull())
                return;

            catCol = new ItDataGridCategoryColumn(dataGridDescriptionObjects, categoryColumn, this.doc);
            dataGridDescriptionObjects.Columns.Add(catCol);
            dataGridDescriptionObjects.Columns.Add(new ItDataGridFamilyColumn(dataGridDescriptionObjects, this.doc, categoryColumn));
            ItDataGridFamilyTypeColumn ftColumn = new ItDataGridFamilyTypeColumn(dataGridDescriptionObjects, this.doc, categoryColumn, familyColumn);
            dataGridDescriptionObjects.Columns.Add(ftColumn);
            annotFamCol = new ItDataGridAnnotationFamilyColumn(dataGridDescriptionObjects, this.doc, categoryColumn);
            dataGridDescriptionObjects.Columns.Add(annotFamCol);
            dataGridDescriptionObjects.Columns.Add(new ItDataGridAnnotationFamilyTypeColumn(dataGridDescriptionObjects, this.doc, categoryColumn, annotationFamilyColumn));

            data = new List<ItCategoryComboBoxData>();
            // Each stored entry becomes one row; if no entries exist, the else branch runs
            // instead.
            IList<ItCfgNode> entryNodes = node.getNamedChildren(ItCategoryComboBoxData.entryDescriptionNode);
            if (entryNodes.Any())
                {
                Categories allCats = doc.Settings.Categories;
                // Categories and element types are collected once and shared by every entry lookup
                // rather than queried per row.
                List<Category> allCatsList = allCats.OfType<Category>().ToList();
                var allTheTypes = new FilteredElementCollector(doc).OfClass(typeof(ElementType));
                IEnumerable<ElementType> stypes = allTheTypes.OfType<ElementType>();
                foreach (ItCfgNode entryConfig in entryNodes)
                    {
                    string catName = entryConfig[ItCategoryComboBoxData.categoryNode].value;
                    ElementType elType = null;
                    ElementId cId = null;
                    ItCategoryComboBoxData categoryData = ItCategoryComboBoxData.createCategoryDataForNode(allCatsList, stypes, entryConfig, this.doc, out elType, out cId);
                    // An entry is skipped unless both its category data and its category id
                    // resolve, so no row is added without a matching data item.
                    if (categoryData.isNotNull() && cId.isNotNull())
                        {
                        int idx = dataGridDescriptionObjects.Rows.Add(new DataGridViewRow());
                        DataGridViewComboBoxCell currCell = new DataGridViewComboBoxCell();
                        // The cell shares the column's data source and members, so setting Value
                        // to the id selects the matching category item.
                        currCell.DataSource = catCol.DataSource;
                        currCell.ValueMember = catCol.valueMember;
                        currCell.DisplayMember = catCol.displayMember;
                        currCell.Value = cId;
                        dataGridDescriptionObjects.Rows[idx].Cells[categoryColumn] = currCell;

                        // The four name cells are buttons that show the stored text; their values
                        // are replaced through the drop-down menu.
                        DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                        buttonCell.Value = entryConfig[ItCategoryComboBoxData.familyNode].value;
                        dataGridDescriptionObjects.Rows[idx].Cells[familyColumn] = buttonCell;

                        buttonCell = new DataGridViewButtonCell();
                        buttonCell.Value = entryConfig[ItCategoryComboBoxData.familyTypeNode].value;
                        dataGridDescriptionObjects.Rows[idx].Cells[familyTypeColumn] = buttonCell;

                        buttonCell = new DataGridViewButtonCell();
                        buttonCell.Value = entryConfig[ItCategoryComboBoxData.annotationFamily].value;
                        dataGridDescriptionObjects.Rows[idx].Cells[annotationFamilyColumn] = buttonCell;

                        buttonCell = new DataGridViewButtonCell();
                        buttonCell.Value = entryConfig[ItCategoryComboBoxData.annotationFamilyType].value;
                        dataGridDescriptionObjects.Rows[idx].Cells[annotationFamilyTypeColumn] = buttonCell;

                        data.Add(categoryData);
                        }
                    }
                }
            else
                {
                // With no stored entries, a placeholder with an invalid category is kept so that
                // row 0 already has an entry in data.
                ItCategoryComboBoxData categoryData = new ItCategoryComboBoxData(BuiltInCategory.INVALID, this.doc);
                data.Add(categoryData);
                }
            // Stops the grid from creating columns of its own from a data source, so only the five
            // columns added above are used.
            dataGridDescriptionObjects.AutoGenerateColumns = false;
            }

        /// <summary>
        /// Rebuilds the entry children from the grid, so calling it several times does not
        /// duplicate entries.
        /// </summary>
        public void getDataFromDlg()
            {
            node.removeChildren(ItCategoryComboBoxData.entryDescriptionNode);
            node.panelName = "panelBuiltInPartsAnnotation";
            foreach (DataGridViewRow row in dataGridDescriptionObjects.Rows)
                {
                // The grid's new-row placeholder is never saved.
                if (!row.IsNewRow)
                    {
                    // Rows whose index is beyond data have no category data and are skipped.
                    ItCategoryComboBoxData categoryData = 
                        data.Count > row.Index ? 
                        data.ElementAt(row.Index) : null;

                    if (categoryData.isNotNull())
                        {
                        ItCfgNode entryConfig = node.appendChild(ItCategoryComboBoxData.entryDescriptionNode);
                        entryConfig.hideThisAndChildren = true;

                        ItCfgNode childNode = entryConfig.appendChild(ItCategoryComboBoxData.categoryNode);
                        childNode.hideThisAndChildren = true;
                        Category cat = categoryData.category;
                        Autodesk.Revit.DB.ElementType type = categoryData.elementType;
                        // Stores the category name if there is one, otherwise the runtime class
                        // name of the element type, otherwise a localised error text.
                        childNode.value = cat.isNotNull() ? cat.Name : 
                            type.isNotNull() ? type.GetType().Name : JalranixLocalisation.Localisation.Localise("error");

                        childNode = entryConfig.appendChild(ItCategoryComboBoxData.familyNode);
                        childNode.hideThisAndChildren = true;
                        // An empty cell is stored as an empty string rather than being left out.
                        childNode.value = row.Cells[familyColumn].Value.isNotNull() ? row.Cells[familyColumn].Value.ToString() : string.Empty;;

                        childNode = entryConfig.appendChild(ItCategoryComboBoxData.familyTypeNode);
                        childNode.hideThisAndChildren = true;
                        childNode.value = row.Cells[familyTypeColumn].Value.isNotNull() ? row.Cells[familyTypeColumn].Value.ToString() : string.Empty;;

                        childNode = entryConfig.appendChild(ItCategoryComboBoxData.annotationFamily);
                        childNode.hideThisAndChildren = true;
                        childNode.value = row.Cells[annotationFamilyColumn].Value.isNotNull() ? row.Cells[annotationFamilyColumn].Value.ToString() : string.Empty;;

                        childNode = entryConfig.appendChild(ItCategoryComboBoxData.annotationFamilyType);
                        childNode.hideThisAndChildren = true;
                        childNode.value = row.Cells[annotationFamilyTypeColumn].Value.isNotNull() ? row.Cells[annotationFamilyTypeColumn].Value.ToString() : string.Empty;
                        }
                    }
                }
            }

        /// <summary>
        /// Reports grid data errors, such as a combo value missing from its source, through a debug
        /// assertion with the exception and context.
        /// </summary>
        void dataGridDescriptionObjects_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
            {
            ItDebug.assert(false, e.Exception?.ToString() + " context:" + e.Context.ToString());
            }

        void dataGridDescriptionObjects_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
            dataGridDescriptionObjects_CellButtonEvent(sender as DataGridView, e.RowIndex, e.ColumnIndex);
            }

        /// <summary>
        /// Shared by mouse clicks and the Space key; negative indices come from header clicks and
        /// are ignored.
        /// </summary>
        void dataGridDescriptionObjects_CellButtonEvent(DataGridView dataGrid, int rowIndex, int columnIndex)
            {
            if (dataGrid.isNull() || rowIndex < 0 || columnIndex < 0)
                return;

            // Annotation families are gathered lazily from every listed annotation category and
            // handed to the column, which reads them in getItems.
            if (columnIndex == this.annotationFamilyColumn && annotationFamilies.isNull())
                {
                annotationFamilies = new List<Family>();
                foreach (BuiltInCategory aCatType in ItAnnotationCategoriesList.annotationCategoriesList)
                    {
                    Category aCat = aCatType.getCategory(this.doc);
                    List<Family> fams = aCat.isNotNull() ? aCat.families(this.doc) : null;
                    if (!fams.none())
                        annotationFamilies.AddRange(fams);
                    }
                annotFamCol.annotationFamilies = annotationFamilies;
                }

            // Only columns that offer row-specific items open a menu; getItems returning false
            // means there is nothing to show.
            ItRowSpecificColumn columnItems = dataGrid.Columns[columnIndex] as ItRowSpecificColumn;

            if (columnItems.isNotNull() && columnItems.getItems(rowIndex, out List<string> items))
                {
                System.Drawing.Rectangle cellRect = dataGrid.GetCellDisplayRectangle(columnIndex, rowIndex, true);
                System.Windows.Forms.ContextMenuStrip dropDownMenu = new System.Windows.Forms.ContextMenuStrip();

                foreach (string dropDownItem in items)
                    {
                    System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(dropDownItem);
                    item.Click += new System.EventHandler(this.toolStripDropDownItem_DropDownItemClicked);
                    dropDownMenu.Items.Add(item);
                    }

                // Moving the point down by the cell height places the menu just below the cell,
                // converted to screen coordinates.
                System.Drawing.Point loc = cellRect.Location;
                loc.Y += cellRect.Height;
                dropDownMenu.Show(dataGrid.PointToScreen(loc));
                }
            }

        /// <summary>
        /// Uses the grid's current cell, so the cell whose menu was opened must still be current
        /// when an item is picked.
        /// </summary>
        private void toolStripDropDownItem_DropDownItemClicked(object sender, EventArgs e)
            {
            DataGridViewCell currCell = dataGridDescriptionObjects.CurrentCell;
            // A menu item's ToString returns its text, which is the chosen name.
            string current = sender.ToString();
            currCell.Value = current;
            // Each name column updates its own field on the row's data entry, which must exist at
            // that row index.
            if (currCell.ColumnIndex == this.familyColumn)
                data.ElementAt(currCell.RowIndex).familyName = current;
            if (currCell.ColumnIndex == this.familyTypeColumn)
                data.ElementAt(currCell.RowIndex).familySymbolName = current;
            if (currCell.ColumnIndex == this.annotationFamilyColumn)
                data.ElementAt(currCell.RowIndex).annotationFamilyName = current;
            if (currCell.ColumnIndex == this.annotationFamilyTypeColumn)
                data.ElementAt(currCell.RowIndex).annotationFamilyTypeName = current;
            }

        /// <summary>
        /// The grid reuses its editing control, so the handler is removed before being added again
        /// to avoid firing it more than once per commit.
        /// </summary>
        void dataGridDescriptionObjects_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
            if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
                {
                ComboBox aCombo = e.Control as ComboBox;
                if (aCombo.isNotNull())
                    {
                    aCombo.SelectionChangeCommitted -= new System.EventHandler(comboBoxCell_SelectionChangeCommitted);
                    aCombo.SelectionChangeCommitted += new System.EventHandler(comboBoxCell_SelectionChangeCommitted);
                    catCol.DropDownWidth = aCombo.adjustComboDropDownWidth();
                    }
                }
            }

        /// <summary>
        /// Applies a new category choice to the row's data entry.
        /// </summary>
        void comboBoxCell_SelectionChangeCommitted(object sender, EventArgs e)
            {
            DataGridViewCell currCell = dataGridDescriptionObjects.CurrentCell;
            ComboBox aCombo = sender as ComboBox;
            // A row more than one step past the end of data is ignored; for example, with 3
            // entries, row 3 gets a new placeholder appended while row 5 returns here.
            if (aCombo.isNull() || currCell.isNull() || data.Count < currCell.RowIndex)
                return;

            ItCategoryComboBoxData currentData = null;
            if (data.Count == currCell.RowIndex)
                {
                currentData = new ItCategoryComboBoxData(BuiltInCategory.INVALID, doc);
                data.Add(currentData);
                }
            else
                currentData = data.ElementAt(currCell.RowIndex);

            ItCategoryComboBoxData selectedData = aCombo.SelectedItem as ItCategoryComboBoxData;
            // Choosing the same category again changes nothing, so names entered for it are kept.
            if (selectedData.isNotNull() && !currentData.Equals(selectedData))
                {
                currentData.id = selectedData.id;
                currentData.category = selectedData.category;
                currentData.elementType = selectedData.elementType;

                // A new category makes earlier annotation names and cached families invalid, so
                // they are cleared along with all four name cells.
                currentData.annotationFamilyName = string.Empty;
                currentData.annotationFamilyTypeName = string.Empty;
                currentData.families = null;

                dataGridDescriptionObjects.CurrentRow.Cells[familyColumn].Value = string.Empty;
                dataGridDescriptionObjects.CurrentRow.Cells[familyTypeColumn].Value = string.Empty;
                dataGridDescriptionObjects.CurrentRow.Cells[annotationFamilyColumn].Value = string.Empty;
                // annotationFamilyColumn + 1 is 4, the annotation family type column.
                dataGridDescriptionObjects.CurrentRow.Cells[annotationFamilyColumn + 1].Value = string.Empty;
                dataGridDescriptionObjects.Invalidate();
                }
            }

        /// <summary>
        /// Space opens the same menu as a click; Backspace clears names, but never in the category
        /// column at index 0.
        /// </summary>
        void dataGridDescriptionObjects_KeyUp(object sender, KeyEventArgs e)
            {
            DataGridViewCell currCell = dataGridDescriptionObjects.CurrentCell;
            if (currCell.isNotNull())
                {
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                    {
                    dataGridDescriptionObjects_CellButtonEvent(sender as DataGridView, currCell.RowIndex, currCell.ColumnIndex);
                    }
                if (currCell.ColumnIndex > 0 && e.KeyCode == System.Windows.Forms.Keys.Back && currCell.RowIndex < data.Count)
                    {
                    ItCategoryComboBoxData currentData = data.ElementAt(currCell.RowIndex);
                    // A family type depends on its family, so clearing the family clears the type
                    // too, while clearing only the type leaves the family.
                    if (currCell.ColumnIndex == this.familyColumn ||
                        currCell.ColumnIndex == familyTypeColumn)
                        {
                        if (currCell.ColumnIndex == this.familyColumn)
                            {
                            dataGridDescriptionObjects.CurrentRow.Cells[familyColumn].Value = string.Empty;
                            currentData.familyName = string.Empty;
                            }
                        dataGridDescriptionObjects.CurrentRow.Cells[familyTypeColumn].Value = string.Empty;
                        currentData.familySymbolName = string.Empty;
                        }

                    // Annotation family and annotation family type follow the same dependency as
                    // family and family type.
                    if (currCell.ColumnIndex == this.annotationFamilyColumn ||
                        currCell.ColumnIndex == annotationFamilyTypeColumn)
                        {
                        if (currCell.ColumnIndex == this.annotationFamilyColumn)
                            {
                            dataGridDescriptionObjects.CurrentRow.Cells[annotationFamilyColumn].Value = string.Empty;
                            currentData.annotationFamilyName = string.Empty;
                            }
                        dataGridDescriptionObjects.CurrentRow.Cells[annotationFamilyTypeColumn].Value = string.Empty;
                        currentData.annotationFamilyTypeName = string.Empty;
                        }
                    }
                }
            }

        /// <summary>
        /// Removes the matching data entry so that data indices stay aligned with grid rows after a
        /// deletion.
        /// </summary>
        void dataGridDescriptionObjects_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
            {
            data.RemoveAt(e.Row.Index);
            }

        /// <summary>
        /// Standard disposal of designer components before the base control is released.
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
        /// Creates the grid filling the whole control and attaches the five event handlers used
        /// above.
        /// </summary>
        private void InitializeComponent()
            {
            this.dataGridDescriptionObjects = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDescriptionObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridDescriptionObjects
            // 
            this.dataGridDescriptionObjects.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridDescriptionObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridDescriptionObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridDescriptionObjects.Location = new System.Drawing.Point(0, 0);
            this.dataGridDescriptionObjects.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridDescriptionObjects.Name = "dataGridDescriptionObjects";
            this.dataGridDescriptionObjects.Size = new System.Drawing.Size(825, 550);
            this.dataGridDescriptionObjects.TabIndex = 1;
            this.dataGridDescriptionObjects.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridDescriptionObjects_CellMouseClick);
            this.dataGridDescriptionObjects.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridDescriptionObjects_DataError);
            this.dataGridDescriptionObjects.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridDescriptionObjects_EditingControlShowing);
            this.dataGridDescriptionObjects.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridDescriptionObjects_UserDeletingRow);
            this.dataGridDescriptionObjects.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridDescriptionObjects_KeyUp);
            // 
            // ItUserControlBuiltInPartsAnnotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridDescriptionObjects);
            this.Name = "ItUserControlBuiltInPartsAnnotation";
            this.Size = new System.Drawing.Size(825, 550);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridDescriptionObjects)).EndInit();
            this.ResumeLayout(false);
            }

        /// <summary>
        /// Designer container, disposed in Dispose when present.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridDescriptionObjects;
        }

    /// <summary>
    /// Grid column whose drop-down lists the names of annotation families supplied by the owning
    /// control.
    /// </summary>
    public class ItDataGridAnnotationFamilyColumn : ItRowSpecificColumn
        {
        /// <summary>
        /// Set by the owning control on the first click in this column; until then getItems finds
        /// no names.
        /// </summary>
        public List<Family> annotationFamilies;

        public ItDataGridAnnotationFamilyColumn(DataGridView view, Document doc, int categoryColumnIndex)
            : base(view, doc, categoryColumnIndex)
            {
            this.HeaderText = JalranixLocalisation.Localisation.Localise("columnAnnotationFamily");
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

        /// <summary>
        /// Ignores the row and returns the same distinct names for every row; for families named A,
        /// B and A, the items are A and B.
        /// </summary>
        public override bool getItems(int row, out List<string> items)
            {
            items = new List<string>();
            List<string> uniqueItms = new List<string>();

            if (!annotationFamilies.none())
                {
                foreach (Family aFam in annotationFamilies)
                    {
                    uniqueItms.Add(aFam.Name);
                    }
                items = uniqueItms.Distinct().ToList();
                }
            // Returns true only when at least one name was collected, which lets the caller skip
            // showing an empty menu.
            return !items.none();
            }
        }

    }
