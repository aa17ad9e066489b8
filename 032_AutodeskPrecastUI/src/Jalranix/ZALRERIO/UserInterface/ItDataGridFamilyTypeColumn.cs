/*
 * Supplies, per grid row, the type names for the family chosen in another column. The category
 * comes either from the row's category column or, with the second constructor, from a fixed
 * category. When ManageUnloadedFamilies is on, a family name without the loaded marker suffix is
 * looked up through FamiliesProvider. A name with the marker has it stripped and is matched
 * against the document's family symbols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;
using Autodesk.Revit.DB;
namespace Jalranix.ZALRERIO.UserInterface
{
	using ElementType = Autodesk.Revit.DB.ElementType;
	public class ItDataGridFamilyTypeColumn : ItRowSpecificColumn
	{
		public int familyColumnIndex { get; private set; }
		public bool ManageUnloadedFamilies { get; set; }
		private Category category;
		private ProductType productType;
		private FamilyGroup familyGroup;
		public ItDataGridFamilyTypeColumn(DataGridView view, Document doc, int categoryColumnIndex, int familyColumnIndex)
			: base(view, doc, categoryColumnIndex)
		{
			this.familyColumnIndex = familyColumnIndex;
			HeaderText = JalranixLocalisation.Localisation.Localise("columnFamilyType");
			ManageUnloadedFamilies = false;
		}
		/// <summary>
		/// Passes -1 as category column index, which makes getItems use the stored category instead
		/// of reading a cell.
		/// </summary>
		public ItDataGridFamilyTypeColumn(DataGridView view, Document doc, Category category, int familyColumnIndex, bool manageUnloadedFamilies, ProductType productType, FamilyGroup familyGroup)
			: base(view, doc, -1)
		{
			this.familyColumnIndex = familyColumnIndex;
			this.category = category;
			HeaderText = JalranixLocalisation.Localisation.Localise("columnFamilyType");
			ManageUnloadedFamilies = manageUnloadedFamilies;
			this.productType = productType;
			this.familyGroup = familyGroup;
			DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		}
		public override bool getItems(int row, out List<string> items)
		{
			items = new List<string>();
			BuiltInCategory builtInCat = BuiltInCategory.INVALID;
			ElementType typeOrNull = null;
			Category category = null;
			if (categoryColumnIndex > -1)
			{
				if (!getCategoryOrType(row, out builtInCat, out typeOrNull))
				{
					return false;
				}
				category = builtInCat.getCategory(doc);
			}
			else
			{
				category = this.category;
			}
			// Read from this row's family column; a missing category or an empty family cell
			// returns false with an empty list.
			object value = base.DataGridView.Rows[row].Cells[familyColumnIndex].Value;
			if (category.isNull() || value.isNull())
			{
				return false;
			}
			bool isLoaded = false;
			string familyName = value.ToString();
			if (ManageUnloadedFamilies)
			{
				string loadedCategoryOrFamilyMarker = Jalranix.ZALRERIO.ItConstants.LoadedCategoryOrFamilyMarker;
				// The name counts as loaded only when the marker ends it: for a 12-character name
				// and a 3-character marker, the last occurrence must start at index 9.
				int markerIndex = familyName.LastIndexOf(loadedCategoryOrFamilyMarker);
				isLoaded = markerIndex == familyName.Length - loadedCategoryOrFamilyMarker.Length;
				if (!isLoaded)
				{
					items = Jalranix.ZALRERIO.FamiliesProvider.GetTypesFromSpecificFamily(familyName);
				}
				else
				{
					familyName = familyName.Substring(0, familyName.Length - loadedCategoryOrFamilyMarker.Length);
				}
			}
			if (isLoaded || !ManageUnloadedFamilies)
			{
				// Matches family symbols of the category by their family's name and appends their
				// names to the still empty list without removing duplicates.
				List<Element> list = new List<Element>(from e in new FilteredElementCollector(doc).OfCategoryId(category.Id).OfClass(typeof(FamilySymbol))
					where (e as FamilySymbol).Family.Name == familyName
					select e);
				items.AddRange(from fT in list
					select fT.Name);
			}
			// Returns true even when no type name was found, unlike the family column.
			return true;
		}
	}
}
