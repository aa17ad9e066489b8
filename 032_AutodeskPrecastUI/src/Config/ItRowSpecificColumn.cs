/*
 * Base for a button column whose choices depend on the row. Subclasses supply the choices through
 * getItems. getCategoryOrType resolves a row's category cell into either a built-in category or an
 * element type from doc.
 */
#region Imports

using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Precast.UI.Resources;
using Jalranix.ZALRERIO.Reinforcement;
using Element = Autodesk.Revit.DB.Element;
using ElementType = Autodesk.Revit.DB.ElementType;
using System.Collections.Generic;
using Jalranix.ZALRERIO;

#endregion

namespace Autodesk.Precast.UI.Config
{
    public abstract class ItRowSpecificColumn : DataGridViewButtonColumn
    {
        protected readonly DataGridView view;
        protected readonly int categoryColumnIndex;
        protected readonly Document doc;

        public ItRowSpecificColumn(DataGridView view, Document doc, int categoryColumnIndex)
        {
            this.view = view;
            this.doc = doc;
            this.categoryColumnIndex = categoryColumnIndex;
            // Each button shows its own cell value rather than the column's Text.
            UseColumnTextForButtonValue = false;
        }

        public abstract bool getItems(int row, out List<string> items);

        protected bool getCategoryOrType(int row, out BuiltInCategory builtIn, out ElementType eType)
        {
            ElementId elementId = DataGridView.Rows[row].Cells[categoryColumnIndex].Value as ElementId;

            // -1 marks "no category". It stays that way, with eType null and false returned, when
            // the cell holds no id or the id cannot be resolved.
            builtIn = unchecked((BuiltInCategory)(-1));
            eType = null;
            bool res = false;

            if (elementId.isNull())
                return res;

            // build in categories
            if (elementId.Value < -1)
            {
                // Ids below -1 are cast straight to a built-in category. Other ids, such as 5, are
                // looked up in doc as an ElementType, and that type's category is converted
                // instead.
                builtIn = (BuiltInCategory)elementId.Value;
                res = builtIn.isNotNull();
            }
            else
            {
                eType = doc.GetElement(elementId) as ElementType;

                builtIn = eType.isNotNull() ?
                    (BuiltInCategory)eType.Category.toBuiltIn()
                    : unchecked((BuiltInCategory)(-1));

                // For a looked-up id, both the element type and its category must resolve for the
                // row to count as found.
                res = builtIn.isNotNull() && eType.isNotNull();
            }

            return res;
        }
    }
}
