/*
 * Checks that dialogs keep their state and behave correctly under awkward conditions: a number
 * stored with a dot read back under a comma culture, a cancelled edit, a culture switch made while
 * a dialog is open, and a grid cell that was wrong and is emptied again. Each test changes thread
 * cultures or stored user data only inside try/finally and puts them back afterwards, so later
 * tests start from the usual settings.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Precast.UI.CNC;
using Autodesk.Precast.UI.Config;
using Autodesk.Precast.UI.General;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Xunit;
using static AutodeskPrecastUI.Tests.ConfigDialogTests;

namespace AutodeskPrecastUI.Tests
{
    public class DialogStateTests
    {
        [Fact]
        public void CamSettings_StoredWidth_IsReadBackOnACommaLocale()
        {
            var model = new PrecastModel();
            var mru = ItRecentlyUsed.getRecentlyUsedData();
            // The width is stored as text with a dot; under de-DE the dot is not the decimal
            // separator, so a culture-dependent parse would not give 3.5.
            mru.getLiveDict("CNCSettingsForm")["mruProductionTableWidth"] = "3.5";
            // Saving puts the value where a newly made form reads it.
            mru.saveRecentlyUsedData(true);
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var form = new CNCSettingsForm(model.Doc))
                {
                    form.Show();
                    // The last argument is the number of decimal places compared.
                    Assert.Equal(3.5, form.ProductionTableWidth, 9);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                // Removing the entry and saving again keeps the stored width from reaching other
                // tests that open the same form.
                mru.getLiveDict("CNCSettingsForm").Remove("mruProductionTableWidth");
                mru.saveRecentlyUsedData(true);
            }
        }

        [Fact]
        public void LintelGirderType_EditedAndCancelled_KeepsTheDistance()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            var lintel = ItConfig.LintelReinforcement.GirderReinfType1("Lintel 1", model.Doc);
            double before = lintel.distToOpening;
            using (var dialog = new ItDlgReinfTypeLintelGirder(lintel))
            {
                dialog.Show();
                // The typed 0.25 differs from the stored distance, so an unwanted write-back would
                // show in the final assertion.
                Type(Find<ItUserControlLabelTextBox>(dialog, "itUserControlDistToOpen"), "0.25");
                Find<Button>(dialog, "cmdCancel").PerformClick();
                // Cancel only sets the result; Close is what a modal loop does next, so any
                // write-back on closing is exercised too.
                dialog.Close();
            }
            Assert.Equal(before, lintel.distToOpening);
        }

        [Fact]
        public void AreaType_Closed_RestoresTheHostsUiCulture()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Culture and UI culture are set to different values so the assertion can tell whether
            // the dialog left the UI culture alone or changed it.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            try
            {
                using (var dialog = new ItDlgReinfTypeArea2(ItConfig.SolidWallReinforcement.AreaReinfType1("Area 1", model.Doc), ProductType.SDW))
                {
                    dialog.Show();
                    dialog.Close();
                }
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void CfsRules_WrongDiameterEmptied_EnablesOkAgain()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            using (var dialog = new DlgCFSConfig(model.Doc))
            {
                dialog.Show();
                var grid = Find<DataGridView>(dialog, "dataGridValidDiameters");
                // The first cell is first given a non-number, then emptied; moving the current
                // cell to the next row ends each edit and runs the cell's validation.
                foreach (var text in new[] { "abc", "" })
                {
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = text;
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                }
                // Once the wrong text is gone, OK must be available again.
                Assert.True(Find<Button>(dialog, "cmdOk").Enabled);
            }
        }
    }
}
