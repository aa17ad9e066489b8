/*
 * Offers, for each grid row, the names of all family types whose family is named by that row's
 * family cell. This feeds a row-specific column's choice list.
 */
using Jalranix;
using Jalranix.ZALRERIO;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Config
{
  public class ItDataGridAnnotationFamilyTypeColumn : ItRowSpecificColumn
  {
    #region members.

    protected readonly int annotationFamilyColumn;

    #region construction.

    public ItDataGridAnnotationFamilyTypeColumn(DataGridView view, Document doc, int categoryColumnIndex, int annotationFamilyColumn) : base(view, doc, categoryColumnIndex)
    {
      this.annotationFamilyColumn = annotationFamilyColumn;

      HeaderText = JalranixLocalisation.Localisation.Localise("columnAnnotationFamilyType");
      DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
    }

    #endregion

    #endregion

    #region RowSpecific Interface

    public override bool getItems(int row, out List<string> items)
    {
      items = new List<string>();
      var c = view.Rows[row].Cells[annotationFamilyColumn].Value;

      if (c.isNull())
      {
        return false;
      }

      var familyName = c.ToString();

      // The code scans every FamilySymbol in the document and keeps those whose Family.Name equals
      // the cell text exactly. It returns false when the cell is null or nothing matches, so no
      // list is offered.
      var familySymbols = new List<Element>(new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Where(e => (e as FamilySymbol).Family.Name == familyName));
      items.AddRange(familySymbols.Select(fT => fT.Name));

      return !items.none();
    }
    #endregion
  }
}
