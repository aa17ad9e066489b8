/*
 * Lets the user edit the reinforcement types of one kind stored under a configuration node, using
 * a grid with a name column and an Edit button column. initDialog stores the document, node,
 * reinforcement kind and product type, then adds one row per "ReinforcementType" child and tags
 * each name cell with its node. Clicking Edit builds an ItReinfType, either from the tagged node
 * or from an ItConfig default, shows the matching dialog, and writes the type back when the dialog
 * returns OK. Editing a name renames the node, creates a new type, or drops the row when the name
 * is blank. Deleting a row removes its node.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JalranixLocalisation;
using Jalranix.ZALRERIO;
using Autodesk.Precast.UI.Openings;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.Reinforcement;


namespace Autodesk.Precast.UI.Config
{
	public partial class ItUserControlReinfType : ValidatableUserControl
	{
		/// <summary>
		/// Localised caption for the Edit button column; the constructor assigns it to Column1.Text
		/// in place of the designer's "Edit".
		/// </summary>
		private static readonly string _lclstrHeader4 = Localisation.Localise("Bearbeiten");


		private Autodesk.Revit.DB.Document doc { get; set; }


		public ItUserControlReinfType() 
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			Localisation.Localise(this);
			Column1.Text = _lclstrHeader4;
			RegisterValidatingEvent();
		}


		private ItCfgNode nodeReinfTypes { get; set; }
		private ReinforcementType reinforcementType { get; set; }
		private ProductType productType { get; set; }


		// is called to initialize the tab with config data
		public void initDialog(Autodesk.Revit.DB.Document doc, ItCfgNode nodeReinfTypes, ReinforcementType reinfType, ProductType productType)
		{
			this.doc = doc;
			this.nodeReinfTypes = nodeReinfTypes;
			this.reinforcementType = reinfType;
			this.productType = productType;

			// The fields are assigned before this check, so with a null document or node the grid
			// stays empty, but the later handlers still run against these null fields.
			if (this.doc == null || this.nodeReinfTypes == null) return;

			// read ReinfTypes and fill dataGridView ReinfTypen
			IList<ItCfgNode> nodeReinfsType = nodeReinfTypes.getNamedChildren("ReinforcementType");
			
			foreach (var nodeType in nodeReinfsType)
			{
				// Rows.Add returns the new row's index. The designer's text cell in the name
				// column is then replaced by a fresh cell that carries the node in its Tag.
				int rowIndex = dataGridViewReinfTypes.Rows.Add(new DataGridViewRow());

				DataGridViewCell cell = new DataGridViewTextBoxCell();
				// The click, rename and delete handlers all read Cells[0].Tag, so the name column
				// must stay at index 0.
				cell.Tag = nodeType;
				cell.Value = nodeType["Name"].value;

				dataGridViewReinfTypes.Rows[rowIndex].Cells[txtcolReinfType.Name] = cell;
			}
		}


		/// <summary>
		/// With a node, picks the concrete class from the reinforcement kind and loads it with
		/// readFromConfig; in that path the name is not used. Lintel uses the girder class only for
		/// DBW. Without a node, it asks an ItConfig factory for a default keyed on the kind and the
		/// product type.
		/// </summary>
		private ItReinfType ReadOrCreateReinfType(string sReinfType = null, ItCfgNode nodeReinf = null)
		{
			ItReinfType reinfType = null;

			if (nodeReinf.isNotNull())
			{
				switch (reinforcementType)
				{
					case ReinforcementType.WallArea:
						reinfType = new ItReinfTypeAreaWall(nodeReinf, doc);
						break;
					case ReinforcementType.SlabArea:
						reinfType = new ItReinfTypeAreaSlab(nodeReinf, doc);
						break;
					case ReinforcementType.WallEdge:
						reinfType = new ItReinfTypeWallEdge(nodeReinf, doc);
						break;
					case ReinforcementType.Door:
						reinfType = new ItReinfTypeDoor(nodeReinf, doc);
						break;
					case ReinforcementType.Window:
						reinfType = new ItReinfTypeWindowOpening(nodeReinf, doc);
						break;
					case ReinforcementType.Lintel:

                        if (productType == ProductType.DBW)
                        {
                            reinfType = new ItReinfTypeLintelGirder(nodeReinf, doc);
                        }
                        else
                        {
						    reinfType = new ItReinfTypeLintel(nodeReinf, doc);
                        }
                        break;

					default:
						return null;
				}

				reinfType.readFromConfig(nodeReinf, reinforcementType);
				return reinfType;
			}

			// This point is reached only when there is no node. A blank name yields null.
			if (string.IsNullOrWhiteSpace(sReinfType)) return null;

			switch (reinforcementType)
			{
				case ReinforcementType.WallArea:
					// A product type with no case leaves reinfType null. For example, WallArea
					// with SDS returns null, and the callers then skip the dialog or the save.
					switch (productType)
					{
						case ProductType.DBW:
							reinfType = ItConfig.DoubleWallReinforcement.AreaReinfType1(sReinfType, doc);
							break;
						case ProductType.SDW:
							reinfType = ItConfig.SolidWallReinforcement.AreaReinfType1(sReinfType, doc);
							break;
						case ProductType.SWW:
							reinfType = ItConfig.SandwichWallReinforcement.AreaReinfType1(sReinfType, doc);
							break;
					}
					break;

				case ReinforcementType.SlabArea:
					switch (productType)
					{
						case ProductType.SDS:
							reinfType = ItConfig.SolidSlabReinforcement.AreaReinfType1(sReinfType, doc);
							break;
						case ProductType.GDS:
							reinfType = ItConfig.GirderSlabReinforcement.AreaReinfType1(sReinfType, doc);
							break;
					}
					break;

				case ReinforcementType.WallEdge:
					reinfType = ItConfig.EdgeReinforcement.SlipIn(sReinfType, doc);
					break;

				case ReinforcementType.Door:
					reinfType = ItConfig.DoorReinforcement.Type1(sReinfType, doc);
					break;

				case ReinforcementType.Window:
					reinfType = ItConfig.OpeningReinforcement.Type1(sReinfType, doc);
					break;

				case ReinforcementType.Lintel:
					if (productType == ProductType.DBW)
					{
						reinfType = ItConfig.LintelReinforcement.GirderReinfType1(sReinfType, doc);
					}
					else
					{
				     	reinfType = ItConfig.LintelReinforcement.AreaReinfType2(sReinfType, doc);
					}
					break;

				default:
					return null;
			}
			
			return reinfType;
		}


		/// <summary>
		/// WallArea and SlabArea share one area dialog, which also receives the product type. The
		/// dialog title is the type name. The method returns Cancel when there is no type or no
		/// dialog.
		/// </summary>
		private DialogResult ShowReinfTypeDialog(ItReinfType reinfType, string sReinfType)
		{
			if (reinfType.isNull()) return DialogResult.Cancel;

			Form dlg = null;
			switch (reinforcementType)
			{
				case ReinforcementType.WallArea:
				case ReinforcementType.SlabArea:
					dlg = new ItDlgReinfTypeArea2(reinfType as ItReinfTypeArea, productType);
					break;

				case ReinforcementType.WallEdge:
					dlg = new ItDlgReinfTypeWallEdge(reinfType as ItReinfTypeWallEdge);
					break;

				case ReinforcementType.Door:
					dlg = new ItDlgReinfTypeDoor(reinfType as ItReinfTypeDoor);
					break;

				case ReinforcementType.Window:
					dlg = new ItDlgReinfTypeOpenings(reinfType as ItReinfTypeWindowOpening);
					break;

				case ReinforcementType.Lintel:
					if (productType == ProductType.DBW)
					{
						dlg = new ItDlgReinfTypeLintelGirder(reinfType as ItReinfTypeLintelGirder);
					}
					else
					{
						dlg = new ItDlgReinfTypeLintel(reinfType as ItReinfTypeLintel);
					}
					break;

				default:
					// After the assert, dlg stays null, so the method falls through and returns
					// Cancel.
					ItDebug.assert(false, reinforcementType.ToString() + ": unsupported type at the moment!");
					break;
			}

			if (dlg.isNotNull())
			{
				dlg.Text = sReinfType;
				return dlg.ShowDialog();
			}

			return DialogResult.Cancel;
		}


		/// <summary>
		/// writeToConfig adds to or updates nodeReinfTypes and returns the node. The tag is set
		/// only on untagged rows, so a row keeps the node it was loaded with.
		/// </summary>
		private void SaveReinfType(ItReinfType reinfType, int rowIndex)
		{
			ItCfgNode nodeReinf = reinfType.writeToConfig(nodeReinfTypes);

			// tag in 0ste Column setzen
			if (nodeReinf != null && dataGridViewReinfTypes.Rows[rowIndex].Cells[0].Tag == null)
			{
				dataGridViewReinfTypes.Rows[rowIndex].Cells[0].Tag = nodeReinf;
			}
		}


		void dataGridViewReinfTypes_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only the button column (index 1) opens the editor.
			if (e.ColumnIndex != 1) return;

			int rowIndex = e.RowIndex;

			string sReinfType = dataGridViewReinfTypes.Rows[rowIndex].Cells[0].Value as string;
			// Rows with an empty name, such as an untouched new row, do nothing.
			if (sReinfType == null || sReinfType.Length <= 0) return;

			ItCfgNode node = null;
			if (dataGridViewReinfTypes.Rows[rowIndex].Cells[0].Tag != null)
			{
				node = dataGridViewReinfTypes.Rows[rowIndex].Cells[0].Tag as ItCfgNode;
			}

			ItReinfType reinfType = ReadOrCreateReinfType(sReinfType, node);

			// ... then calling the dialog window
			DialogResult ret = ShowReinfTypeDialog(reinfType, sReinfType);

			// and finally save the data if the dialog was closed with the OK button.
			if (ret == DialogResult.OK) SaveReinfType(reinfType, rowIndex);
		}


		/// <summary>
		/// The grid row is still deleted. Rows without a tag have no config node to remove.
		/// </summary>
		void dataGridViewBewTypen_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			ItCfgNode node = e.Row.Cells[0].Tag as ItCfgNode;
			if (node != null) node.remove();
		}


		void dataGridViewReinfTypes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			int rowIndex = e.RowIndex;

			// Index 0 is the name column, and a row index of -1 is the header.
			if (e.ColumnIndex == 0 && rowIndex > -1)
			{
				ItCfgNode node = dataGridViewReinfTypes.Rows[rowIndex].Cells[0].Tag as ItCfgNode;

				string sReinfType = dataGridViewReinfTypes.Rows[rowIndex].Cells[0].Value as string;
				if (string.IsNullOrWhiteSpace(sReinfType))
				{
					DataGridViewRow row = dataGridViewReinfTypes.Rows[rowIndex];
					// Removal is deferred with BeginInvoke because the grid does not allow its
					// rows to be changed while it is raising this event. When the call runs, it
					// rechecks that the row still belongs to the grid and is not the new-row
					// placeholder.
					BeginInvoke(new MethodInvoker(() =>
					{
						if (row.Index >= 0 && !row.IsNewRow) dataGridViewReinfTypes.Rows.Remove(row);
					}));
					// The config node, unlike the row, is removed right away.
					if (node.isNotNull()) node.remove();
					return;
				}

				// A tagged row is renamed in place. An untagged row, such as a name just typed
				// into the new row, gets a default type from the factory, and SaveReinfType then
				// tags the row with the written node.
				if (node.isNotNull() && sReinfType.any())
				{
					node["Name"].value = sReinfType;
				}
				else if (node.isNull() && sReinfType.any())
				{
					ItReinfType reinfType = ReadOrCreateReinfType(sReinfType);
					if (reinfType.isNotNull()) SaveReinfType(reinfType, rowIndex);
				}
			}
		}
	}
}
