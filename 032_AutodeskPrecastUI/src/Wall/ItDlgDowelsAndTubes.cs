/*
 * Lets the user pick, for each distinct wall thickness among the given assemblies, which
 * dowel/tube family and family type to place on the top and bottom faces, plus a layout rule
 * (fixed number or maximum distance) and an edge distance. Load converts units, builds one grid
 * row per width, then restores earlier choices from the recently-used store under the
 * "DowelsAndTubes" key. Picking a family in a combo cell goes through EditingControlShowing,
 * boxOnSelectedIndexChanged and getFamilyTypes, which refills the matching type cell. Ok writes
 * the choices back to the store, and the caller reads the result through getData, keyed by width
 * in internal length units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Jalranix;
using Autodesk.Precast.UI.General;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.FileIO;
using Jalranix.ZALRERIO.PrecastWall.DowelsAndTubes;
using JalranixLocalisation;


// ReSharper disable once CheckNamespace
namespace Autodesk.Precast.UI.Wall
{
	public partial class ItDlgDowelsAndTubes: Form
	{
		/// <summary>
		/// Set only by the two-argument constructor; Load uses it for unit names and conversions
		/// and getFamilyTypes passes it to FamiliesProvider.
		/// </summary>
		readonly Document doc;
		readonly IEnumerable<AssemblyInstance> mAssemblies;
		/// <summary>
		/// Distinct assembly thicknesses, one grid row each; filled in Load before fillingUpGrid
		/// runs.
		/// </summary>
		IEnumerable<double> widths;
		/// <summary>
		/// Static, so all instances share it; each construction replaces it with a freshly
		/// synchronised list, which getFamilyTypes then searches for family types.
		/// </summary>
		static List<RevitFamily> m_FamiliesList = new List<RevitFamily>();

		/// <summary>
		/// Localised once per process when the type initialises; Load copies these into the column
		/// headers.
		/// </summary>
		static readonly string _lclColBottomFamily = Localisation.Localise("colBottomFamily.HeaderText");
		static readonly string _lclColBottomFamilyType = Localisation.Localise("colBottomFamilyType.HeaderText");
		static readonly string _lclColElementWidth = Localisation.Localise("colElementWidth.HeaderText");
		static readonly string _lclColTopFamily = Localisation.Localise("colTopFamily.HeaderText");
		static readonly string _lclColTopFamilyType = Localisation.Localise("colTopFamilyType.HeaderText");

		/// <summary>
		/// Loaded in Load; showMruDataInDialog, getFamilyTypes and saveMruData all read and write
		/// the same live dictionary under mruKeyName.
		/// </summary>
		private ItRecentlyUsed mru;

		// keys for mru
		const string mruCreateTopParts = "CreateTopParts";
		const string mruCreateBottomParts = "CreateBottomParts";
		const string mruKeyName = "DowelsAndTubes";
		const string mruEdgeLength = "EdgeDistance";
		const string mruLayoutRule = "ZalrerioLayoutRule";
		const string mruFixedNumberValue = "FixedNumberValue";
		const string mruMaxDistanceValue = "MaxDistanceValue";
		/// <summary>
		/// Per-width keys are built as prefix plus the width's toStringCfg text, so the same width
		/// always maps to the same key in save and restore.
		/// </summary>
		const string mTopFamilyWidth = "Top.Family.Width";
		const string mBottomFamilyWidth = "Bottom.Family.Width";
		const string mruTopFamilyTypeWidth = "Top.FamilyType.Width";
		const string mruBottomFamilyTypeWidth = "Bottom.FamilyType.Width";

		/// <summary>
		/// Must match the order in which the designer adds the grid columns; getFamilyTypes also
		/// relies on each type column sitting directly after its family column.
		/// </summary>
		const int INDEXCOLCHECK = 0;
		const int INDEXCOLWIDTH = 1;
		const int INDEXCOLTOPFAMILY =	2;
		const int INDEXCOLTOPFAMILYTYPE = 3;
		const int INDEXCOLBOTTOMFAMILY = 4;
		const int INDEXCOLBOTTOMFAMILYTYPE = 5;

		/// <summary>
		/// Builds the controls and localises them, then reloads the shared family list from all
		/// family paths.
		/// </summary>
		public ItDlgDowelsAndTubes()
		{
			InitializeComponent();
			Localisation.Localise(this);
			m_FamiliesList.Clear();
			m_FamiliesList = RevitFamilies.SynchroniseContent(FamiliesProvider.GetFamiliesPath(FamilyGroup.All));
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the controls and family list exist
		/// before doc and mAssemblies are stored.
		/// </summary>
		public ItDlgDowelsAndTubes(Document document, IEnumerable<AssemblyInstance> assemblies)
			: this()
		{
			doc = document;
			mAssemblies = assemblies;
		}

		private void ItDlgDowelsAndTubes_Load(object sender, EventArgs e)
		{
			// Reapplied here with the static localised strings; the width header keeps a "$$"
			// placeholder that is replaced by the unit name below.
			colBottomFamily.HeaderText = _lclColBottomFamily;
			colBottomFamilyType.HeaderText = _lclColBottomFamilyType;
			colElementWidth.HeaderText = _lclColElementWidth;
			colTopFamily.HeaderText = _lclColTopFamily;
			colTopFamilyType.HeaderText = _lclColTopFamilyType;

			txtEdgeDistance.Text = txtMaxDistance.Text = txtNumber.Text = string.Empty;

			// Tags carry the rule value; radioButtonRules_CheckedChanged copies the checked
			// button's tag into grpRules.Tag, which getData casts back.
			rbRuleMaxDistance.Tag = ZalrerioLayoutRule.MaxDistance;
			rbRuleNumber.Tag = ZalrerioLayoutRule.FixedNumber;
			var unitName = doc.getUnitString(SpecTypeId.Length);
			lblUnitMaxDistance.Text = unitName;
			lblUnitEdgeDistance.Text = unitName;
			var name = colElementWidth.HeaderText;
			colElementWidth.HeaderText = name.Replace("$$", unitName);

			// Order matters: rows must exist before showMruDataInDialog restores per-width family
			// choices into them.
			widths = getElementWidths();

			mru = ItRecentlyUsed.getRecentlyUsedData();

			fillingUpGrid();

			showMruDataInDialog();
		}

		/// <summary>
		/// Adds one row per distinct width, with the family lists in both family combos and empty
		/// type combos; type lists are filled later by getFamilyTypes once a family is known.
		/// </summary>
		void fillingUpGrid()
		{
			foreach (var elementWidth in widths) {
				var index = gridFamilies.Rows.Add(new DataGridViewRow());

				var cellCheck = new DataGridViewCheckBoxCell(false);
				cellCheck.Value = false;
				gridFamilies.Rows[index].Cells[INDEXCOLCHECK] = cellCheck;

				var cellWidth = new DataGridViewTextBoxCell();
				// The width is shown in display units; later code parses this text back to a
				// number to build MRU keys and the getData result.
				cellWidth.Value = doc.doubleToDisplayUnitString(elementWidth, SpecTypeId.Length);
				gridFamilies.Rows[index].Cells[INDEXCOLWIDTH] = cellWidth;

				string groupZalrerioError;
				// Fetched again on every row; the same names go into the top and bottom family
				// combos.
				var familyNames = FamiliesProvider.GetFamilyNames(ProductType.DowelTube, FamilyGroup.Generic, out groupZalrerioError, false);
				var arrayElements = familyNames.ToArray();

				var cellTopFamilies = new DataGridViewComboBoxCell();
				cellTopFamilies.ReadOnly = false;
				cellTopFamilies.Items.Clear();
				cellTopFamilies.Items.AddRange(arrayElements);
				cellTopFamilies.Value = null;
				gridFamilies.Rows[index].Cells[INDEXCOLTOPFAMILY]= cellTopFamilies;

				var cellTopFamilyTypes = new DataGridViewComboBoxCell();
				gridFamilies.Rows[index].Cells[INDEXCOLTOPFAMILYTYPE] = cellTopFamilyTypes;

				var cellBottomFamilies = new DataGridViewComboBoxCell();
				cellBottomFamilies.ReadOnly = false;
				cellBottomFamilies.Items.Clear();
				cellBottomFamilies.Items.AddRange(familyNames.ToArray());
				cellBottomFamilies.Value = null;
				gridFamilies.Rows[index].Cells[INDEXCOLBOTTOMFAMILY] = cellBottomFamilies;

				var cellBottomFamilyTypes = new DataGridViewComboBoxCell();
				gridFamilies.Rows[index].Cells[INDEXCOLBOTTOMFAMILYTYPE] = cellBottomFamilyTypes;
			}
		}

		/// <summary>
		/// Restores face switches, rule, distances and per-width family and type choices from the
		/// store, falling back to defaults when a key is absent.
		/// </summary>
		void showMruDataInDialog()
		{
			var dict = mru.getLiveDict(mruKeyName);

			// in any case start with the default for create parts
			chkCreateTop.Checked = false;
			// Resetting to unchecked first means that every later assignment of true is a real
			// change and raises CheckedChanged.
			chkCreateBottom.Checked = false;
			// in any case start with the default for layout rule
			rbRuleNumber.Checked = false;
			// Setting exactly one radio button to true below makes radioButtonRules_CheckedChanged
			// set grpRules.Tag before getData can read it.
			rbRuleMaxDistance.Checked = false;

			string s;
			if (dict.TryGetValue(mruCreateTopParts, out s))
			{
				bool val;
				// If the stored text is not a valid bool, TryParse leaves val false, so the face
				// is switched off rather than taking the default.
				bool.TryParse(s, out val);
				chkCreateTop.Checked = val;
			}
			else
			{
				chkCreateTop.Checked = true; // default from this dialog
			}

			if (dict.TryGetValue(mruCreateBottomParts, out s))
			{
				bool val;
				bool.TryParse(s, out val);
				chkCreateBottom.Checked = val;
			}
			else
			{
				chkCreateBottom.Checked = true; // default from this dialog
			}

			double edgeDistance;
			// Distances are stored as plain numbers in internal units and converted back to the
			// document's display units here.
			if (dict.TryGetValue(mruEdgeLength, out s) && double.TryParse(s, out edgeDistance)) {
				txtEdgeDistance.Text = doc.doubleToDisplayUnitString(edgeDistance, SpecTypeId.Length);
			}

			if (dict.TryGetValue(mruLayoutRule, out s))
			{
				// Compared with the enum's name, the same text saveMruData writes; an unknown name
				// falls back to the fixed-number rule.
				if (s == ZalrerioLayoutRule.FixedNumber.ToString())
				{
					rbRuleNumber.Checked = true;
				}
				else if (s == ZalrerioLayoutRule.MaxDistance.ToString())
				{
					rbRuleMaxDistance.Checked = true;
				}
				else
				{
					rbRuleNumber.Checked = true; // default
				}
			}
			else
			{
				rbRuleNumber.Checked = true; // default
			}

			if (dict.TryGetValue(mruFixedNumberValue, out s))
			{
				txtNumber.Text = s;
			}

			double maxDistanceValue;
			if (dict.TryGetValue(mruMaxDistanceValue, out s) && double.TryParse(s, out maxDistanceValue)) {
				txtMaxDistance.Text = doc.doubleToDisplayUnitString(maxDistanceValue, SpecTypeId.Length);
			}


			// Every row is selected on open whatever was stored; the store only supplies the
			// family choices.
			foreach (DataGridViewRow row in gridFamilies.Rows) {

				// set all tyes of walls to be selected by default
				var cellCheck = row.Cells[INDEXCOLCHECK] as DataGridViewCheckBoxCell;
				if (cellCheck != null) {
					cellCheck.Value = true;
				}

				var cellWidth = row.Cells[INDEXCOLWIDTH] as DataGridViewTextBoxCell;
				if (cellWidth != null) {
					// The displayed width text is converted back to a number so the key matches
					// the one saveMruData built from the same text.
					var elementWidth = doc.displayUnitStringToDouble(cellWidth.Value.ToString(), SpecTypeId.Length);
					if (dict.TryGetValue(mTopFamilyWidth + elementWidth.toStringCfg(), out s)) {

						var cellTopFamily = row.Cells[INDEXCOLTOPFAMILY] as DataGridViewComboBoxCell;
						if (cellTopFamily != null) {
							// A stored family no longer offered in the combo is ignored, leaving
							// the cell empty.
							if (cellTopFamily.Items.Contains(s)) {
								cellTopFamily.Value = s;
								// Explicit row and column are passed because no current cell
								// identifies this row while the dialog loads.
								getFamilyTypes(s, cellTopFamily.RowIndex, cellTopFamily.ColumnIndex);
							}
						}
					}
					if (dict.TryGetValue(mBottomFamilyWidth + elementWidth.toStringCfg(), out s)) {
						var cellBottomFamily = row.Cells[INDEXCOLBOTTOMFAMILY] as DataGridViewComboBoxCell;
						if (cellBottomFamily != null && cellBottomFamily.Items.Contains(s)) {

							cellBottomFamily.Value = s;
							getFamilyTypes(s, cellBottomFamily.RowIndex, cellBottomFamily.ColumnIndex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Distinct removes equal thicknesses, so two assemblies of the same thickness share one
		/// row.
		/// </summary>
		IEnumerable<double> getElementWidths()
		{
			var widths = mAssemblies.Select(x => x.thickness());
			return widths.Distinct();
		}

		/// <summary>
		/// Toggling a row's Select box makes its four family and type cells read-only when
		/// unchecked and editable when checked.
		/// </summary>
		void gridFamilies_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			var ri = e.RowIndex;
			if (ri < 0)
				return;

			var ci = e.ColumnIndex;

			if (ci != INDEXCOLCHECK)
				return;

			if (ci == INDEXCOLCHECK) // enshure plausibel entries for bottom and top type
			{
				var row = gridFamilies.Rows[ri];
				// Cast assumes the check cell holds a bool; fillingUpGrid and showMruDataInDialog
				// only ever store bool values there.
				row.Cells[INDEXCOLTOPFAMILY].ReadOnly = !(bool)row.Cells[INDEXCOLCHECK].Value;
				row.Cells[INDEXCOLTOPFAMILYTYPE].ReadOnly = !(bool)row.Cells[INDEXCOLCHECK].Value;
				row.Cells[INDEXCOLBOTTOMFAMILY].ReadOnly = !(bool)row.Cells[INDEXCOLCHECK].Value;
				row.Cells[INDEXCOLBOTTOMFAMILYTYPE].ReadOnly = !(bool)row.Cells[INDEXCOLCHECK].Value;
			}
		}

		/// <summary>
		/// Hides the top columns when the top face is off; Ok stays enabled while at least one face
		/// is on.
		/// </summary>
		void chkCreateTop_CheckedChanged(object sender, EventArgs e)
		{
			colTopFamily.Visible = chkCreateTop.Checked;
			colTopFamilyType.Visible = chkCreateTop.Checked;

			cmdOk.Enabled = chkCreateTop.Checked || chkCreateBottom.Checked;
		}

		void chkCreateBottom_CheckedChanged(object sender, EventArgs e)
		{
			colBottomFamily.Visible = chkCreateBottom.Checked;
			colBottomFamilyType.Visible = chkCreateBottom.Checked;

			cmdOk.Enabled = chkCreateTop.Checked || chkCreateBottom.Checked;
		}

		/// <summary>
		/// When neither button is checked, the fixed-number rule is used for the tag and the number
		/// box stays enabled.
		/// </summary>
		void radioButtonRules_CheckedChanged(object sender, EventArgs e)
		{
			if (rbRuleMaxDistance.Checked) {
				grpRules.Tag = rbRuleMaxDistance.Tag;

				txtMaxDistance.Enabled = true;
				txtNumber.Enabled = false;
				lblUnitMaxDistance.Enabled = true;
			}
			else if (rbRuleNumber.Checked) {
				grpRules.Tag = rbRuleNumber.Tag;

				txtMaxDistance.Enabled = false;
				txtNumber.Enabled = true;
				lblUnitMaxDistance.Enabled = false;
			}
			else
			{
				grpRules.Tag = rbRuleNumber.Tag;
				txtMaxDistance.Enabled = false;
				txtNumber.Enabled = true;
				lblUnitMaxDistance.Enabled = false;
			}
		}


		/// <summary>
		/// Runs before the dialog closes with the OK result set in the designer, so the store is
		/// written even though getData is read afterwards.
		/// </summary>
		void cmdOk_Click(object sender, EventArgs e)
		{
			saveMruData();
		}

		/// <summary>
		/// Writes the current choices into the live dictionary and persists it.
		/// </summary>
		void saveMruData()
		{
			var dict = mru.getLiveDict(mruKeyName);

			dict[mruCreateTopParts] = chkCreateTop.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
			dict[mruCreateBottomParts] = chkCreateBottom.Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);

			var rule = rbRuleNumber.Checked ? ZalrerioLayoutRule.FixedNumber.ToString()
													: rbRuleMaxDistance.Checked ? ZalrerioLayoutRule.MaxDistance.ToString()
																							: ZalrerioLayoutRule.Undefined.ToString();

			dict[mruLayoutRule] = rule;

			// Stored as the number returned by displayUnitStringToDouble, in internal units, so
			// showMruDataInDialog can convert it back to display units.
			dict[mruEdgeLength] = string.Empty + doc.displayUnitStringToDouble(txtEdgeDistance.Text, SpecTypeId.Length);

			// Only the value for the active rule is written; the other rule's stored value is left
			// as it was.
			if (rbRuleNumber.Checked)
				dict[mruFixedNumberValue] = txtNumber.Text;

			if (rbRuleMaxDistance.Checked)
				dict[mruMaxDistanceValue] = string.Empty + doc.displayUnitStringToDouble(txtMaxDistance.Text, SpecTypeId.Length);

			// Only selected rows and enabled faces are written, so entries for other widths or
			// faces keep their earlier values.
			foreach (DataGridViewRow row in gridFamilies.Rows)
			{
				var cellCheck = row.Cells[INDEXCOLCHECK] as DataGridViewCheckBoxCell;
				ItDebug.assert(cellCheck != null, "cellCheck != null");
				if ((bool)cellCheck.Value) {
					var cellWidth = row.Cells[INDEXCOLWIDTH] as DataGridViewTextBoxCell;
					ItDebug.assert(cellWidth != null, "cellWidth != null");
					var width = doc.displayUnitStringToDouble(cellWidth.Value.ToString(), SpecTypeId.Length);

					if (chkCreateTop.Checked)
					{
						var cellTopFamily = row.Cells[INDEXCOLTOPFAMILY] as DataGridViewComboBoxCell;
						ItDebug.assert(cellTopFamily != null, "cellTopFamily != null");
						dict[mTopFamilyWidth + width.toStringCfg()] = Convert.ToString(cellTopFamily.Value);

						var cellTopFamilyType = row.Cells[INDEXCOLTOPFAMILYTYPE] as DataGridViewComboBoxCell;
						ItDebug.assert(cellTopFamilyType != null, "cellTopFamilyType != null");
						dict[mruTopFamilyTypeWidth + width.toStringCfg()] = Convert.ToString(cellTopFamilyType.Value);
					}

					if (chkCreateBottom.Checked) {
						var cellBottomFamily = row.Cells[INDEXCOLBOTTOMFAMILY] as DataGridViewComboBoxCell;
						ItDebug.assert(cellBottomFamily != null, "cellBottomFamily != null");
						dict[mBottomFamilyWidth + width.toStringCfg()] = Convert.ToString(cellBottomFamily.Value);

						var cellBottomFamilyType = row.Cells[INDEXCOLBOTTOMFAMILYTYPE] as DataGridViewComboBoxCell;
						ItDebug.assert(cellBottomFamilyType != null, "cellBottomFamilyType != null");
						dict[mruBottomFamilyTypeWidth + width.toStringCfg()] = Convert.ToString(cellBottomFamilyType.Value);
					}
				}
			}
			mru.saveRecentlyUsedData(true);
		}

		/// <summary>
		/// The grid reuses its combo editing control between cells, so the "done" tag ensures the
		/// selection handler is attached only once.
		/// </summary>
		void gridFamilies_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			var combo = e.Control as ComboBox;
			if (combo == null) {
				return;
			}

			// Only family columns attach the handler, but once attached it also fires while the
			// same control edits a type column; getFamilyTypes then returns early on that column
			// index.
			if (gridFamilies.CurrentCell.ColumnIndex != INDEXCOLTOPFAMILY && gridFamilies.CurrentCell.ColumnIndex != INDEXCOLBOTTOMFAMILY)
				return;

			if (!"done".Equals(combo.Tag)) {
				combo.SelectedIndexChanged += boxOnSelectedIndexChanged;
			}
			combo.Tag = "done";
		}

		/// <summary>
		/// Relays the chosen family name to getFamilyTypes, which locates the row and column from
		/// the grid's current cell.
		/// </summary>
		void boxOnSelectedIndexChanged(Object sender, EventArgs e)
		{
			var box = sender as ComboBox;
			if (box == null)
			{
				return;
			}

			var family = box.Text;
			getFamilyTypes(family);
		}

		// try to dispatch the call to the correct row and column position
		void getFamilyTypes(string family, int rowIndex = -2, int colIndex = -2)
		{
			string groupDesc = null; FamilyHostingBehavior hostedBy = default(FamilyHostingBehavior);

			if (colIndex < -1) {
				colIndex = gridFamilies.CurrentCell.ColumnIndex;
			}
			if (rowIndex < -1) {
				rowIndex = gridFamilies.CurrentCell.RowIndex;
			}

			// Only family columns are handled; for example column 2 (top family) refills column 3
			// and column 4 (bottom family) refills column 5.
			if (rowIndex < 0 || (colIndex != INDEXCOLTOPFAMILY && colIndex != INDEXCOLBOTTOMFAMILY))
			{
				return;
			}

			var row = gridFamilies.Rows[rowIndex];
			var textCellWidth = row.Cells[INDEXCOLWIDTH] as DataGridViewTextBoxCell;

			List<string> typesOfFamily = null;
			// A null family leaves the type list empty, which clears the type cell.
			if (family != null) {
				typesOfFamily = FamiliesProvider.GetFamilyTypes(doc, m_FamiliesList, family, FamilyGroup.Generic, out hostedBy, out groupDesc);
			}

			var comboCellFamilyType = row.Cells[colIndex + 1] as DataGridViewComboBoxCell;
			if (comboCellFamilyType == null)
				return;

			// The previous type is kept only if the new family still offers it; the value is
			// cleared first so the cell never holds an item absent from its list.
			var currentValue = comboCellFamilyType.Value as string;
			comboCellFamilyType.Value = null;
			comboCellFamilyType.Items.Clear();
			if (typesOfFamily != null)
			{
				comboCellFamilyType.Items.AddRange(typesOfFamily.ToArray());
			}
			if (comboCellFamilyType.Items.Contains(currentValue ?? string.Empty))
			{
				comboCellFamilyType.Value = currentValue;
			}

			var dict = mru.getLiveDict(mruKeyName);
			ItDebug.assert(textCellWidth != null, "cellWidth != null");
			var elementWidth = doc.displayUnitStringToDouble(textCellWidth.Value.ToString(), SpecTypeId.Length);

			string familyType;
			var mruKeyPrefix = colIndex == INDEXCOLTOPFAMILY ? mruTopFamilyTypeWidth : mruBottomFamilyTypeWidth;
			// A type stored for this width and face overrides the kept value; if the stored type
			// is not in the new list the cell is left empty.
			if (dict.TryGetValue(mruKeyPrefix + elementWidth.toStringCfg(), out familyType))
			{
				comboCellFamilyType.Value = null;
				if (comboCellFamilyType.Items.Contains(familyType))
				{
					comboCellFamilyType.Value = familyType;
				}
			}
		}

		/// <summary>
		/// Builds the settings from the controls; call it after the dialog is closed with OK, since
		/// the rule comes from grpRules.Tag set by the radio handler.
		/// </summary>
		public ItDowelsAndTubesSettings getData()
		{
			var retVal = new ItDowelsAndTubesSettings();

			retVal.createTopParts = chkCreateTop.Checked;
			retVal.createBottomParts = chkCreateBottom.Checked;

			retVal.rule = (ZalrerioLayoutRule)grpRules.Tag;
			var txtEdge = txtEdgeDistance.Text;
			// Blank text leaves edgeDistance as ItDowelsAndTubesSettings initialises it; otherwise
			// the display text is converted to internal units.
			if (!string.IsNullOrWhiteSpace(txtEdge))
			{
				retVal.edgeDistance = 0.0;
				retVal.edgeDistance = doc.displayUnitStringToDouble(txtEdge, SpecTypeId.Length);
			}
			var txtMax = txtMaxDistance.Text;
			if (!string.IsNullOrWhiteSpace(txtMax))
			{
				retVal.ruleMaxDistance = 0.0;
				retVal.ruleMaxDistance = doc.displayUnitStringToDouble(txtMax, SpecTypeId.Length);
			}
			var txtNumb = txtNumber.Text;
			if (!string.IsNullOrWhiteSpace(txtNumb))
			{
				retVal.ruleNumber = 0;
				int number;
				// Text that is not a whole number leaves ruleNumber at 0.
				if (int.TryParse(txtNumb, out number))
					retVal.ruleNumber = number;
			}


			foreach (DataGridViewRow row in gridFamilies.Rows) {
				var cellCheck = row.Cells[INDEXCOLCHECK] as DataGridViewCheckBoxCell;
				if (cellCheck != null && (bool) cellCheck.Value) {
					var cellWidth = row.Cells[INDEXCOLWIDTH] as DataGridViewTextBoxCell;
					ItDebug.assert(cellWidth != null, "Failure in: " );
					// A missing width value is treated as "0" before conversion.
					var elementWidth = doc.displayUnitStringToDouble((cellWidth.Value as string ?? "0"),SpecTypeId.Length);

					var setting = new ItDowelsAndTubesSetting();

					// check for top parts
					if (retVal.createTopParts)
					{
						var cellFamilyTop = row.Cells[INDEXCOLTOPFAMILY] as DataGridViewComboBoxCell;
						ItDebug.assert(cellFamilyTop != null, "Failure in: ");
						var cellTypeTop = row.Cells[INDEXCOLTOPFAMILYTYPE] as DataGridViewComboBoxCell;
						ItDebug.assert(cellTypeTop != null, "Failure in: " );
						setting.topFamily = cellFamilyTop.Value as string;
						// A type is reported only when a family is chosen, so a leftover type
						// under an empty family becomes null.
						if (string.IsNullOrWhiteSpace(setting.topFamily)) {
							setting.topFamilyType = null;
						}
						else
						{
							setting.topFamilyType = cellTypeTop.Value as string;
						}
					}

					// check for bottom parts
					if (retVal.createBottomParts)
					{
						var cellFamilyBottom = row.Cells[INDEXCOLBOTTOMFAMILY] as DataGridViewComboBoxCell;
						ItDebug.assert(cellFamilyBottom != null, "Failure in: " );
						var cellTypeBottom = row.Cells[INDEXCOLBOTTOMFAMILYTYPE] as DataGridViewComboBoxCell;
						ItDebug.assert(cellTypeBottom != null, "Failure in: ");
						setting.bottomFamily = cellFamilyBottom.Value as string;
						if (string.IsNullOrWhiteSpace(setting.bottomFamily))
						{
							setting.bottomFamilyType = null;
						}
						else
						{
							setting.bottomFamilyType = cellTypeBottom.Value as string;
						}
					}

					// Keyed by the converted width; unselected rows get no entry, and a face that
					// is off leaves its fields at the setting's defaults.
					retVal.settings[elementWidth] = setting;
				}
			}

			return retVal;
		}
		void ItDlgDowelsAndTubes_FormClosed(object sender, FormClosedEventArgs e)
		{
		}
	}
}
