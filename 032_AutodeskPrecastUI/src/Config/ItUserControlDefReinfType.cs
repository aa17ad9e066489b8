/*
 * Edits a list of length ranges, each mapped to a reinforcement type name taken from the
 * "ReinforcementType" children of a config node. initDialog fills the grid, turning the From and
 * To lengths into display strings through the Revit document, and getDataFromDlg later parses the
 * rows back into the caller's list, so initDialog has to run first. Rows added by initDialog
 * itself are skipped by the RowsAdded handler through ignoreNewRow, while rows the user adds get a
 * combo cell preset to the first type name. The Edit button opens an editor chosen by the stored
 * reinforcementType and, on OK, writes the edited type back into the same config node.
 */
using System;
using System.Collections.Generic;
using JalranixLocalisation;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;

namespace Autodesk.Precast.UI.Config
{
    public partial class ItUserControlDefReinfType : ValidatableUserControl
    {
        /// <summary>
        /// Becomes true only once initDialog has a non-null document and config node; while false,
        /// getDataFromDlg leaves the caller's list untouched.
        /// </summary>
        private bool userControlLoaded { get; set; }
        /// <summary>
        /// Used for the conversion between display strings and lengths, and passed to every
        /// reinforcement type built by the Edit button.
        /// </summary>
        private Autodesk.Revit.DB.Document doc { get; set; }
        /// <summary>
        /// Supplies the type names offered in every combo cell and receives the changes saved from
        /// an editor dialog.
        /// </summary>
        private Jalranix.ZALRERIO.Config.ItCfgNode nodeReinfTypes { get; set; }
        private System.Collections.Generic.List<Jalranix.ZALRERIO.Reinforcement.ItDefReinfType> listDefReinfTypes { get; set; }
        /// <summary>
        /// Picks which editor class the Edit button builds; a value outside the five handled cases
        /// opens nothing.
        /// </summary>
        private Jalranix.ZALRERIO.Reinforcement.ReinforcementType reinforcementType { get; set; }

        /// <summary>
        /// Static readonly, so these header texts are localised once per process, not once per
        /// control.
        /// </summary>
        private static readonly string _lclstrHeader3 = Localisation.Localise("BewTyp.HeaderText");
        private static readonly string _lclstrHeader4 = Localisation.Localise("Bearbeiten");

        // Flag indicating whether new rows should be ignored
        private bool ignoreNewRow { get; set; } // BIMP-2927 -> when initializing data a "new row" event occurs

        /// <summary>
        /// Localise runs after InitializeComponent because it needs the designer's columns to
        /// exist.
        /// </summary>
        public ItUserControlDefReinfType()
        {
            userControlLoaded = false;
            InitializeComponent ();
            Localisation.Localise (this);

            ignoreNewRow = false;
        }
        
        /// <summary>
        /// bWallThickness only changes the From and To header texts. With a null document or node,
        /// the headers, validators and fields are still set, but the grid stays empty and the
        /// control is not marked as loaded.
        /// </summary>
        public void initDialog(Autodesk.Revit.DB.Document doc, Jalranix.ZALRERIO.Config.ItCfgNode nodeReinfTypes,
            System.Collections.Generic.List<Jalranix.ZALRERIO.Reinforcement.ItDefReinfType> listDefReinfTypes, Jalranix.ZALRERIO.Reinforcement.ReinforcementType reinfType, 
            bool bWallThickness)
        {
            if (bWallThickness)
            {
                dataGridViewDefReinfTypes.Columns[0].HeaderText = Localisation.Localise("cfgFromWallThickness");
                dataGridViewDefReinfTypes.Columns[1].HeaderText = Localisation.Localise("cfgUntilTheWallThickness");
            }
            else
            {
                dataGridViewDefReinfTypes.Columns[0].HeaderText = Localisation.Localise("cfgFromOpenWidth");
                dataGridViewDefReinfTypes.Columns[1].HeaderText = Localisation.Localise("cfgUntilToOpenWidth");
            }

            // One shared validator treats both text columns as lengths and rejects values below 0.
            UiValidator val = new UiValidator(() => SpecTypeId.Length, null, doc);
            val.AddDoubleValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            RegisterGridViewColumnToValidator(dataGridViewDefReinfTypes.Columns[0] as DataGridViewTextBoxColumn, val);
            RegisterGridViewColumnToValidator(dataGridViewDefReinfTypes.Columns[1] as DataGridViewTextBoxColumn, val);

            // These guards skip the header texts if the grid has fewer columns than the designer's
            // four.
            if (this.dataGridViewDefReinfTypes.ColumnCount > 2)
            {
                dataGridViewDefReinfTypes.Columns[2].HeaderText = _lclstrHeader3;
            }
            if (this.dataGridViewDefReinfTypes.ColumnCount > 3)
            {
                dataGridViewDefReinfTypes.Columns[3].HeaderText = _lclstrHeader4;
            }
            // UseColumnTextForButtonValue is set in the designer, so this text appears on every
            // Edit button.
            cmdcolEdit.Text = _lclstrHeader4;

            this.doc = doc;
            this.nodeReinfTypes = nodeReinfTypes;
            this.listDefReinfTypes = new List<Jalranix.ZALRERIO.Reinforcement.ItDefReinfType> (listDefReinfTypes);
            this.reinforcementType = reinfType;

            if ((this.doc == null) || (this.nodeReinfTypes == null))
            {
                return;
            }

            userControlLoaded = true;

            // The position of each name in this list is the order of its items in every combo
            // cell.
            List<string> reinfTypeNames = new List<string>();
            IList<ItCfgNode> reinfTypeNodes = nodeReinfTypes.getNamedChildren("ReinforcementType");
            foreach (ItCfgNode node in reinfTypeNodes)
            {
                reinfTypeNames.Add(node["Name"].value);
            }

            // BIMP-2927 -> caution: the following adding of rows triggers the event function "dataGridViewReinfType_RowsAdded"
            ignoreNewRow = true;

            // ignoreNewRow is true for this loop, because each Rows.Add raises RowsAdded, and
            // those rows are filled here instead.
            foreach (var defReinfType in listDefReinfTypes)
            {
                // Rows.Add returns the index of the row it inserted; with user row adding left at
                // its default, the grid's empty new row stays last, which getDataFromDlg relies
                // on.
                var rowIndex = this.dataGridViewDefReinfTypes.Rows.Add(new DataGridViewRow());

                DataGridViewCell cell = new DataGridViewTextBoxCell();
                var dVal = defReinfType._from;
                // The stored length is shown in the document's display units for lengths.
                cell.Value = doc.doubleToDisplayUnitString(dVal, SpecTypeId.Length);
                this.dataGridViewDefReinfTypes.Rows[rowIndex].Cells[this.txtcolFrom.Name] = cell;

                cell = new DataGridViewTextBoxCell();
                dVal = defReinfType.to;
                cell.Value = doc.doubleToDisplayUnitString(dVal, SpecTypeId.Length);
                this.dataGridViewDefReinfTypes.Rows[rowIndex].Cells[this.txtcolTo.Name] = cell;

                // Every combo cell gets the full list of names, but its value is set only when the
                // stored type name is among them; otherwise the cell is left without a value, and
                // getDataFromDlg later reads null for it.
                DataGridViewComboBoxCell cboCell = new DataGridViewComboBoxCell();
                var bFound = false;
                var selectedReinfType = defReinfType.reinfType;
                cboCell.Items.Clear();
                foreach (string reinfTypeName in reinfTypeNames)
                {
                    cboCell.Items.Add(reinfTypeName);
                    if (reinfTypeName == selectedReinfType)
                    {
                        bFound = true;
                    }
                }
                if (bFound)
                {
                    cboCell.Value = selectedReinfType;
                }
                this.dataGridViewDefReinfTypes.Rows[rowIndex].Cells[this.cbocolReinfType.Name] = cboCell;
            }

            // From here on, rows added to the grid are again handled by the RowsAdded handler.
            ignoreNewRow = false;
        }

        /// <summary>
        /// BIMP-2927 -> Function called when new rows are added (rows added while initializing data are ignored)
        /// </summary>
        private void dataGridViewReinfType_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Returning here skips rows raised by initDialog and any row added before a config
            // node is set.
            if (ignoreNewRow || (this.nodeReinfTypes == null))
            {
                return;
            }

            // Code from ItUserControlDefReinfType.initDialog()

            List<string> reinfTypeNames = new List<string>();
            IList<ItCfgNode> reinfTypeNodes = nodeReinfTypes.getNamedChildren("ReinforcementType");
            foreach (ItCfgNode node in reinfTypeNodes)
            {
                reinfTypeNames.Add(node["Name"].value);
            }

            // The loop starts one row before e.RowIndex: for e.RowIndex 3 and e.RowCount 1 it
            // visits only row 2, which gets a fresh combo cell.
            for (int newRowIndex = e.RowIndex - 1; newRowIndex <= (e.RowIndex - 1) + e.RowCount - 1; newRowIndex++)
            {
                // Combobox
                DataGridViewComboBoxCell cboCell = new DataGridViewComboBoxCell();
                cboCell.Items.Clear();
                foreach (string reinfTypeName in reinfTypeNames)
                {
                    cboCell.Items.Add(reinfTypeName);
                }
                // With no type names, the combo cell keeps no value.
                if (reinfTypeNames.Count > 0)
                {
                    cboCell.Value = reinfTypeNames[0];
                }
                this.dataGridViewDefReinfTypes.Rows[newRowIndex].Cells[this.cbocolReinfType.Name] = cboCell;
            }
        }

        /// <summary>
        /// Clears the caller's list and refills it in grid order. Every row but the last is read,
        /// because that row is the grid's empty new row: a grid with RowCount 4 yields three
        /// entries for rows 0 to 2. A cell whose value is not a string is read as null.
        /// </summary>
        public virtual void getDataFromDlg(System.Collections.Generic.List<Jalranix.ZALRERIO.Reinforcement.ItDefReinfType> listDefReinfTypes)
        {
            if (!userControlLoaded)
            {
                return;
            }

            listDefReinfTypes.Clear();
            for (int rowIndex = 0; rowIndex < this.dataGridViewDefReinfTypes.RowCount - 1; rowIndex++)
            {
                string strVal = this.dataGridViewDefReinfTypes.Rows[rowIndex].Cells[this.txtcolFrom.Name].Value as string;
                var _from = doc.displayUnitStringToDouble(strVal, SpecTypeId.Length);

                strVal = this.dataGridViewDefReinfTypes.Rows[rowIndex].Cells[this.txtcolTo.Name].Value as string;
                var _to = doc.displayUnitStringToDouble(strVal, SpecTypeId.Length);

                var reinfType = this.dataGridViewDefReinfTypes.Rows[rowIndex].Cells[this.cbocolReinfType.Name].Value as string;
                
                // add element to data
                var defReinfType = new Jalranix.ZALRERIO.Reinforcement.ItDefReinfType (_from, _to, reinfType);
                listDefReinfTypes.Add(defReinfType);
            }
        }

        /// <summary>
        /// The product type comes from the panel two parents up. Hosted anywhere else, this gives
        /// DBW.
        /// </summary>
        private ProductType getProductType()
        {
            ProductType productType = ProductType.DBW;
            ItUserControlDefaultReinfTypes defaultReinfTypes = (this.Parent.Parent) as ItUserControlDefaultReinfTypes;
            // The as cast yields null when the grandparent is another type, so DBW is kept.
            if (defaultReinfTypes.isNotNull ())
            {
                productType = defaultReinfTypes.ProductType;
            }
            return productType;
        }

        /// <summary>
        /// Reacts only to a click on an Edit button in a data row, and only when that row has a
        /// type name and a config node is set.
        /// </summary>
        private void dataGridViewReinfType_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != cmdcolEdit.Index)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                return;
            }
            string reinfType = this.dataGridViewDefReinfTypes.Rows[e.RowIndex].Cells[cbocolReinfType.Name].Value as string;
            if ((reinfType == null) || (reinfType.Length <= 0))
            {
                return;
            }
            if (this.nodeReinfTypes == null)
            {
                return;
            }

            Jalranix.ZALRERIO.Reinforcement.ItReinfType reinforcementType = null;
            System.Windows.Forms.Form Dialog = null;
            IList<ItCfgNode> reinfTypeNodes = nodeReinfTypes.getNamedChildren("ReinforcementType");
            // The loop does not stop at the first match, so if several children share the name,
            // the last one decides which type and dialog are used.
            foreach (ItCfgNode node in reinfTypeNodes)
            {
                // find config node
                if (node["Name"].value != reinfType)
                {
                    continue;
                }
                switch (this.reinforcementType)
                {
                    case Jalranix.ZALRERIO.Reinforcement.ReinforcementType.WallArea:
                        {
                            reinforcementType = new Jalranix.ZALRERIO.Reinforcement.ItReinfTypeAreaWall(node, this.doc);
                            // Each case builds the type from the matching node and then loads its
                            // settings from that node with ReinforcementType.None.
                            reinforcementType.readFromConfig(node, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.None);
                            Dialog = new Autodesk.Precast.UI.Config.ItDlgReinfTypeArea2(reinforcementType as Jalranix.ZALRERIO.Reinforcement.ItReinfTypeAreaWall, this.getProductType());
                        }
                        break;
                    case Jalranix.ZALRERIO.Reinforcement.ReinforcementType.WallEdge:
                        {
                            reinforcementType = new Jalranix.ZALRERIO.Reinforcement.ItReinfTypeWallEdge(node, this.doc);
                            reinforcementType.readFromConfig(node, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.None);
                            Dialog = new Autodesk.Precast.UI.Config.ItDlgReinfTypeWallEdge(reinforcementType as Jalranix.ZALRERIO.Reinforcement.ItReinfTypeWallEdge);
                        }
                        break;
                    case Jalranix.ZALRERIO.Reinforcement.ReinforcementType.Door:
                        {
                            reinforcementType = new Jalranix.ZALRERIO.Reinforcement.ItReinfTypeDoor(node, this.doc);
                            reinforcementType.readFromConfig(node, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.None);
                            Dialog = new Autodesk.Precast.UI.Openings.ItDlgReinfTypeDoor(reinforcementType as Jalranix.ZALRERIO.Reinforcement.ItReinfTypeDoor);
                        }
                        break;
                    case Jalranix.ZALRERIO.Reinforcement.ReinforcementType.Window:
                        {
                            reinforcementType = new Jalranix.ZALRERIO.Reinforcement.ItReinfTypeWindowOpening(node, this.doc);
                            reinforcementType.readFromConfig(node, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.None);
                            Dialog = new Autodesk.Precast.UI.Openings.ItDlgReinfTypeOpenings(reinforcementType as Jalranix.ZALRERIO.Reinforcement.ItReinfTypeWindowOpening);
                        }
                        break;
                    case Jalranix.ZALRERIO.Reinforcement.ReinforcementType.Lintel:
                        {
                            // Lintels use the girder editor only for double walls (girder walls). Every
                            // other product type gets the plain lintel editor.
                            if (ProductType.DBW == this.getProductType())
                            {
                                reinforcementType = new Jalranix.ZALRERIO.Reinforcement.ItReinfTypeLintelGirder(node, this.doc);
                                reinforcementType.readFromConfig(node, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.None);
                                Dialog = new Autodesk.Precast.UI.Config.ItDlgReinfTypeLintelGirder(reinforcementType as Jalranix.ZALRERIO.Reinforcement.ItReinfTypeLintelGirder);
                            }
                            else
                            {
                                reinforcementType = new Jalranix.ZALRERIO.Reinforcement.ItReinfTypeLintel(node, this.doc);
                                reinforcementType.readFromConfig(node, Jalranix.ZALRERIO.Reinforcement.ReinforcementType.None);
                                Dialog = new Autodesk.Precast.UI.Config.ItDlgReinfTypeLintel(reinforcementType as Jalranix.ZALRERIO.Reinforcement.ItReinfTypeLintel);
                            }
                        }
                        break;
                }
            }       // end of foreach

            // Dialog stays null when no child has the clicked name or the stored type has no case
            // above.
            if (Dialog == null)
            {
                return;
            }
            // The dialog title is the selected type name, and the modal ShowDialog call blocks
            // until the dialog closes.
            Dialog.Text = reinfType;
            System.Windows.Forms.DialogResult dres = Dialog.ShowDialog();
            if (dres == System.Windows.Forms.DialogResult.OK)
            {
                // write to config
                reinforcementType.writeToConfig(this.nodeReinfTypes);
            }
        }

        /// <summary>
        /// Attaching this handler stops the grid from showing its own error dialog, for instance
        /// when a combo cell holds a value missing from its items; errors are ignored.
        /// </summary>
        private void EventHandlerFunc_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
