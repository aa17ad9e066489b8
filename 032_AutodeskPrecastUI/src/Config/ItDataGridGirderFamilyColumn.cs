/*
 * Fills a combo-box column with the sorted, de-duplicated names of the families loaded in the
 * given document for one built-in category. It leaves out the family whose name matches the
 * localised "filenameIdentFamily" text. The list is built once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalranixLocalisation;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;

namespace Autodesk.Precast.UI.Config
{
    /// <summary>
    /// datagridview column for displaying loaded precast girders
    /// </summary>
    public class ItDataGridGirderFamilyColumn : DataGridViewComboBoxColumn
    {
        private readonly Autodesk.Revit.DB.Document doc;

        public ItDataGridGirderFamilyColumn(DataGridView view, BuiltInCategory builtInCat, Autodesk.Revit.DB.Document doc)
        {
            this.doc = doc;

            List<string> fn = new List<string>();

            Category cat = builtInCat.getCategory(doc);
            if (cat.isNotNull())
            {
                List<Family> fams = cat.families(this.doc);

                IEnumerable<string> noDoubles = fams.Select(fam => fam.Name).Distinct().ToList();

                fn.AddRange(noDoubles);

                string identFamName = JalranixLocalisation.Localisation.Localise("filenameIdentFamily");

                // string.Compare here is culture-sensitive and case-sensitive, so only names equal
                // to the localised text under that comparison are dropped.
                fn.RemoveAll(item => { return string.Compare(item, identFamName) == 0; });

                fn.Sort();
            }

            // With no category or no remaining names, DataSource stays unset and the column offers
            // no items.
            if (fn.any())
            {
                DataSource = fn;
            }

            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
    }
}
