/*
 * Tests precast configuration controls against a PrecastModel document. Each test sets
 * ItGlobals.ActiveDocument, builds an ItCfgNode, shows the control in a form or dialog, and loads
 * or initialises it from the node. Child controls are found by name with Find from
 * ConfigDialogTests. The tests cover loading a node with missing keys, an out-of-range percent,
 * choosing no opening-iron type and offering a loaded framing family as a girder family.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;
using Autodesk.Precast.UI.Openings;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.Reinforcement;
using Xunit;
using static AutodeskPrecastUI.Tests.ConfigDialogTests;

namespace AutodeskPrecastUI.Tests
{
    public class ConfigControlTests
    {
        /// <summary>
        /// The control is added to the form and the form shown before loading, so its child
        /// controls exist with window handles.
        /// </summary>
        static T Shown<T>(Form form, T control) where T : Control
        {
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        [Fact]
        public void WallSplitting_NodeWithoutSomeKeys_LoadsTheOthers()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            var node = new ItCfgNode("Splitting");
            // Only these six keys get a value, and the other keys the page reads are missing from
            // the node.
            foreach (var name in new[] { "MinWallLength", "MaxWallLength", "MinWallHeight", "MaxWallHeight", "MaxWeight", "GapHeight" })
                node.appendChild(name).valueAsDouble = 2.0;
            using (var form = new Form())
            {
                var page = Shown(form, new ItUserControlSplittingWall());
                page.load(model.Doc, node);
                // The stored 2.0 appears as "2" in the text box inside the MaxWallLength
                // label-and-textbox control.
                Assert.Equal("2", Find<TextBox>(Find<ItUserControlLabelTextBox>(page, "itUserControlMaxWallLength"), "textBoxToValidate").Text);
            }
        }

        [Fact]
        public void Lifters_StoredPercentOutOfTheSpinnersRange_ShowsTheDefault()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            var node = new ItCfgNode("Lifting");
            foreach (var path in new[] { "Lifters/MinDistanceLifterEdge", "Lifters/MinDistanceLifterOpening", "Lifters/MaxWeightPerLifter",
                "Lifters/SideLiftersMinimumHeight", "Lifters/Lifters", "BracingInserts/MinDistanceBracingToOpening", "BracingInserts/BracingInserts",
                "BracingInserts/MinDistanceInPercent", "BracingInserts/DistanceBracingInserts", "BracingInserts/DistanceBracingInsertsTo",
                "BracingInserts/PositionBracingInserts" })
                node.forcePath(path).valueAsDouble = 1.0;
            // A percent of 0 falls outside the spinner's range, and the page then shows the
            // default 25 rather than 0 or the 1.0 stored elsewhere.
            node.forcePath("BracingInserts/PercentBracingInserts").valueAsDouble = 0;
            using (var form = new Form())
            {
                var page = Shown(form, new ItUserControlLifters());
                page.initDialog(model.Doc, ProductType.SDW, node, true);
                Assert.Equal(25m, Find<NumericUpDown>(page, "updDistanceBracingInserts").Value);
            }
        }

        [Fact]
        public void OpeningIrons_NoneChosenAndOk_StoresNoBarType()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            // A bar type named 12 mm exists in the document, so the iron-type combo has a real
            // choice next to the one at index 0.
            model.Change(() => Autodesk.Revit.DB.Structure.RebarBarType.Create(model.Doc).Name = "12 mm");
            // The door's settings are written into a config node by Type1 and then read back into
            // the reinforcement type the dialog edits.
            var node = ItConfig.DoorReinforcement.Type1("Door 1", null).writeToConfig(new ItCfgNode("Door"));
            var door = new ItReinfTypeDoor(node, model.Doc);
            door.readFromConfig(node, ReinforcementType.Door);
            using (var dialog = new ItDlgReinfTypeDoor(door))
            {
                dialog.Show();
                Find<ComboBox>(Find<Control>(dialog, "itUserControlOpeningIronsParallelIrons"), "cboIronType").SelectedIndex = 0;
                // Clicking OK while the dialog is still open writes the choices back into door.
                Find<Button>(dialog, "cmdOk").PerformClick();
            }
            // Index 0 means no bar type, which is stored as an empty string rather than a bar
            // name.
            Assert.Equal(string.Empty, door.parallelEdgeIrons.ironType);
        }

        [Fact]
        public void GirderTypes_StructuralFramingFamilyLoaded_IsOfferedAsGirderFamily()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            // Loading a structural framing family inside a model change is what makes it appear in
            // the girder family list.
            model.Change(() => ModelContent.LoadFamily(model.Doc, BuiltInCategory.OST_StructuralFraming, "Lattice girder", "GT 10"));
            using (var form = new Form())
            {
                var page = Shown(form, new ItUserControlGirderTypes(model.Doc));
                page.initDialog(model.Doc, new ItCfgNode("GirderTypes"));
                // Column 1 of the grid holds the family choices, and its DataSource is read as a
                // list of family names.
                var families = ((DataGridViewComboBoxColumn)Find<DataGridView>(page, "girderTypesGridView").Columns[1]).DataSource;
                Assert.Contains("Lattice girder", (IEnumerable<string>)families);
            }
        }
    }
}
