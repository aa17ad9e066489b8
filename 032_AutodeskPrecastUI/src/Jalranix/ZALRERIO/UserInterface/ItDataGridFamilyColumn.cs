/*
 * Supplies, per grid row, the names offered in a family column, based on the category or element
 * type the base class resolves from that row's category cell.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
namespace Jalranix.ZALRERIO.UserInterface
{
	using ElementType = Autodesk.Revit.DB.ElementType;
	public class ItDataGridFamilyColumn : ItRowSpecificColumn
	{
		public ItDataGridFamilyColumn(DataGridView view, Document doc, int categoryColumnIndex)
			: base(view, doc, categoryColumnIndex)
		{
			HeaderText = JalranixLocalisation.Localisation.Localise("columnFamily");
		}
		public override bool getItems(int row, out List<string> items)
		{
			items = new List<string>();
			if (!getCategoryOrType(row, out var builtInCat, out var typeOrNull))
			{
				return false;
			}
			// For a chosen element type, lists the distinct names of all elements of that same
			// runtime class, not family names.
			if (typeOrNull.isNotNull())
			{
				FilteredElementCollector filteredElementCollector = new FilteredElementCollector(doc).OfClass(typeOrNull.GetType());
				IEnumerable<ElementType> source = filteredElementCollector.OfType<ElementType>();
				items = source.Select((ElementType types) => types.Name).Distinct().ToList();
			}
			else
			{
				Category category = builtInCat.getCategory(doc);
				if (category.isNotNull())
				{
					List<Family> source2 = category.families(doc);
					items = source2.Select((Family fam) => fam.Name).Distinct().ToList();
				}
			}
			// Reports success only when at least one name was found.
			return !items.none();
		}
	}
}
