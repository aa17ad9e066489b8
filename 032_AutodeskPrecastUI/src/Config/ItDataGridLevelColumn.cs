/*
 * Builds a grid combo-box column whose choices are the names of all Level elements in the given
 * Revit document, sorted with the default string comparison.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Autodesk.Revit.DB;


namespace Autodesk.Precast.UI.Config
{
   public class ItDataGridLevelColumn : DataGridViewComboBoxColumn
   {
      readonly Document doc;


      public ItDataGridLevelColumn(DataGridView view, Document doc)
      {
         this.doc = doc;

         FilteredElementCollector levelCollector = new FilteredElementCollector(doc).OfClass(typeof(Level));

         var levelNames = from l in levelCollector.OfType<Level>() select l.Name;
         var levelStringList = levelNames.ToList<string>();
         
         // Liste aufsteigend sortieren
         levelStringList.Sort();

         // The list holds plain strings with no display or value member, so each name is both the
         // shown text and the cell value, and the bound property must hold a level name.
         DataSource = levelStringList;

         // Ausrichtung
         this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      }
   }
}
