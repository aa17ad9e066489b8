/*
 * Opens precast dialogs on a fresh model, fills them in as a user would, and checks what ends up
 * in the model or in stored settings. The dialogs covered are CAM export settings, slab
 * properties, reinforcement types for wall edges, doors and lintel girders, the CFS rules and the
 * Unitechnik header. Each test makes its own PrecastModel and usually sets it as
 * ItGlobals.ActiveDocument before the dialog is made. Clicks that change the document are wrapped
 * in model.Change, because they need an open transaction. The tests use Find and Type from
 * ConfigDialogTests to reach controls by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Precast.UI.CNC;
using Autodesk.Precast.UI.Openings;
using Autodesk.Precast.UI.Config;
using Autodesk.Precast.UI.Config.UserInterface;
using Autodesk.Precast.UI.Slab;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.PrecastSlab;
using Jalranix.ZALRERIO.Reinforcement;
using Xunit;
using static AutodeskPrecastUI.Tests.ConfigDialogTests;

namespace AutodeskPrecastUI.Tests
{
    public class DialogTests
    {
        [Fact]
        public void CamSettings_Generate_RemembersTheChoicesForTheNextExport()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            // A new folder name per run, so the later Directory.Exists check can only pass if
            // Generate created it.
            string folder = Path.Combine(Path.GetTempPath(), "cam-" + Guid.NewGuid().ToString("N"));
            using (var form = new CNCSettingsForm(model.Doc))
            {
                form.Show();
                Find<CheckBox>(form, "chkPXML13").Checked = true;
                Find<CheckBox>(form, "cbTurnedElement").Checked = true;
                form.OutputPath = folder;
                // Generate is expected to save the choices made above, so that the next form opens
                // with them.
                Find<Button>(form, "cmdCamGenerate").PerformClick();
            }

            // A second form on the same document shows what was saved: PXML13 and the turned
            // element on, UniCAM52 off, and the same output folder.
            using (var again = new CNCSettingsForm(model.Doc))
            {
                again.Show();
                Assert.True(again.DoPXML13);
                Assert.False(again.DoUniCAM52);
                Assert.True(again.TurnedElement);
                Assert.Equal(folder, again.OutputPath);
                // The width's box is hidden in this form, so the width stays the table's default.
                Assert.Equal(ItConstants.productionTableWidth, again.ProductionTableWidth, 9);
            }
            Assert.True(Directory.Exists(folder));
        }

        [Fact]
        public void SlabProperties_KindChosen_IsSavedOnEveryFloor()
        {
            var model = new PrecastModel();
            Floor second = null;
            // The second floor has to be added inside a transaction.
            model.Change(() => second = model.AddFloor());

            // The list mixes two floors with the project information element, which is not a
            // floor; the dialog is still made and works on the floors.
            using (var dialog = DlgSlabProperties.Create(new List<Element> { model.Floor, second, model.Doc.ProjectInformation }))
            {
                dialog.Show();
                Find<ComboBox>(dialog, "cboSlabType").SelectedIndex = 2;
                // OK writes to the document, so it runs inside a committed transaction.
                model.Change(() => Find<Button>(dialog, "cmdOk").PerformClick());
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }

            // Index 2 of the slab kinds gives ProductType.GDS, and the second floor also gets an
            // ItSlab stored under ItBase.guid.
            Assert.Equal(ProductType.GDS, model.Floor.productType());
            Assert.IsAssignableFrom<ItSlab>(second.load<ItBasePart>(ItBase.guid));
            Assert.Equal(ProductType.GDS, second.productType());
        }

        [Fact]
        public void SlabProperties_HollowCore_KeepsTheLoadBearingThickness()
        {
            var model = new PrecastModel();
            using (var dialog = DlgSlabProperties.Create(new List<Element> { model.Floor }))
            {
                dialog.Show();
                // Index 0 chooses the hollow-core kind, HCS.
                Find<ComboBox>(dialog, "cboSlabType").SelectedIndex = 0;
                model.Change(() => Find<Button>(dialog, "cmdOk").PerformClick());
            }

            var slab = model.Floor.load<Jalranix.ZALRERIO.PrecastSlab.HollowcoreSlab.ItSlabHC>(ItBase.guid);
            Assert.Equal(ProductType.HCS, slab.productType);
            // 0.656168 ft is the 0.2 m thickness of the floor type in PrecastModel's model file
            // (0.2 / 0.3048), so the hollow-core slab keeps the floor type's thickness.
            Assert.Equal(0.656168, slab.thickness, 6);
        }

        [Fact]
        public void SlabProperties_WithoutAFloor_IsNotMade()
        {
            var model = new PrecastModel();
            // A list without any floor gives no dialog at all: Create returns null.
            Assert.Null(DlgSlabProperties.Create(new List<Element> { model.Doc.ProjectInformation }));
        }

        [Fact]
        public void WallEdgeType_EditedAndOk_TakesTheInput()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            var edge = ItConfig.EdgeReinforcement.SlipIn("Edge 1", model.Doc);
            using (var dialog = new ItDlgReinfTypeWallEdge(edge))
            {
                dialog.Show();
                // Index 1 in the layer list is expected to give two layers.
                Find<ComboBox>(dialog, "cboNumberLayers").SelectedIndex = 1;
                Type(Find<ItUserControlLabelTextBox>(dialog, "itUserControOverlappingLength"), "2.5");
                Find<Button>(dialog, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(2, edge.numberLayers);
            Assert.Equal(2.5, edge.overlapping);
            // Editing layers and overlap must not change the edge type, which stays SlipIn.
            Assert.Equal(ReinfTypeWallEdge.SlipIn, edge.edgeWallReinfType);
        }

        [Fact]
        public void DoorType_FromTheConfiguration_OffersTheModelsBarTypesAndOkTakesTheChoice()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            // The model's only bar type, which must then be offered in the dialog's list.
            model.Change(() => RebarBarType.Create(model.Doc).Name = "12 mm");
            // The door type is made with no document and written to a node, then read back into an
            // ItReinfTypeDoor that has the model's document, as when the type comes from the
            // configuration.
            var node = ItConfig.DoorReinforcement.Type1("Door 1", null).writeToConfig(new ItCfgNode("Door"));
            var door = new ItReinfTypeDoor(node, model.Doc);
            door.readFromConfig(node, ReinforcementType.Door);
            using (var dialog = new ItDlgReinfTypeDoor(door))
            {
                dialog.Show();
                var barTypes = Find<ComboBox>(Find<Control>(dialog, "itUserControlOpeningIronsParallelIrons"), "cboIronType");
                // The list starts with "<None>", followed by the bar types found in the model.
                Assert.Equal(new object[] { "<None>", "12 mm" }, barTypes.Items.Cast<object>());
                barTypes.SelectedIndex = 1;
                Find<Button>(dialog, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal("12 mm", door.parallelEdgeIrons.ironType);
        }

        [Fact]
        public void LintelGirderType_New_HasNoFamilyAndOkTakesTheDistance()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            var lintel = ItConfig.LintelReinforcement.GirderReinfType1("Lintel 1", model.Doc);
            using (var dialog = new ItDlgReinfTypeLintelGirder(lintel))
            {
                dialog.Show();
                // A new girder type has no family yet, which the list shows as "<No selection>";
                // after OK the family is stored as an empty string.
                Assert.Equal("<No selection>", Find<ComboBox>(dialog, "cboGirderType").Text);
                Type(Find<ItUserControlLabelTextBox>(dialog, "itUserControlDistToOpen"), "0.25");
                Find<Button>(dialog, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                dialog.Close();   // as the modal loop does after OK
            }
            Assert.Equal(string.Empty, lintel.family);
            Assert.Equal(0.25, lintel.distToOpening);
        }

        [Fact]
        public void CfsRules_NewModelsDefaultRuleEditedAndOk_WritesTheRuleWithItsDiameters()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            using (var dialog = new DlgCFSConfig(model.Doc))
            {
                dialog.Show();
                Assert.Equal(5, Find<DataGridView>(dialog, "dataGridValidDiameters").Rows.Count);   // four diameters and the new row
                // The default rule's maximum length becomes 20.
                Type(Find<ItUserControlLabelTextBox>(dialog, "ucMaxCFSLength"), "20");
                Find<Button>(dialog, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            var rule = new CFSConstraints();
            // The rule is read back from the first child of the CFSTypesParameters node in the
            // document's configuration.
            rule.ReadFrom(ItConfig.getNode(model.Doc, ItConfig.formatConfigNodePath("CFSTypesParameters")).children().First());
            Assert.Equal(20.0, rule.LengthMax, 6);
            // Diameters are stored in feet; times 304.8 gives millimetres, so 6 mm is stored as
            // about 0.019685 ft and rounds back to 6.0.
            Assert.Equal(new[] { 6.0, 8.0, 10.0, 12.0 }, rule.Diameters.Select(d => Math.Round(d * 304.8, 6)));
        }

        [Fact]
        public void UnitValidatedField_BelowItsLimit_DisablesOk()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            using (var dialog = new ItDlgReinfTypeWallEdge(ItConfig.EdgeReinforcement.SlipIn("Edge 1", model.Doc)))
            {
                dialog.Show();
                var overlap = Find<ItUserControlLabelTextBox>(dialog, "itUserControOverlappingLength");
                var ok = Find<Button>(dialog, "cmdOk");

                // 0.05 is below the field's lower limit, so the field is invalid and OK is
                // disabled.
                Type(overlap, "0.05");
                Assert.True(overlap.IsInvalid);
                Assert.False(ok.Enabled);

                // Text that is not a number is invalid too.
                Type(overlap, "abc");
                Assert.True(overlap.IsInvalid);

                // A valid value clears the error and enables OK again.
                Type(overlap, "1");
                Assert.False(overlap.IsInvalid);
                Assert.True(ok.Enabled);
            }
        }

        [Fact]
        public void CamHeader_FileNameRule_ShowsThePreview()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            var node = new ItCfgNode("Unitechnik");
            // Every node the header reads has to exist; forcePath creates each one along with its
            // parents.
            foreach (var path in new[] { "OrderNumber", "Storey", "Component", "DrawingNumber", "ProjectDescription/Line1", "ProjectDescription/Line2",
                "ProjectDescription/Line3", "ProjectDescription/Line4", "BuildingSite/Name", "BuildingSite/Street", "BuildingSite/PostCode",
                "BuildingSite/Place", "BuildingOwner/Name", "BuildingOwner/Street", "BuildingOwner/PostCode", "BuildingOwner/Place",
                "DrawingDate", "DrawingAuthor", "DrawingRevision", "FileNameRules" })
                node.forcePath(path);
            node["OrderNumber"].value = "A12345";
            node["BuildingSite/Place"].value = "Springfield";
            // The rule is made of three quoted tokens joined by a literal "_" and ".", and the
            // expected preview keeps those separators.
            node["FileNameRules"].value = "\"CamOrder:4:6:0:r\"_\"CamBuildingSitePlace:6\".\"ProdNo:3:3:0:r\"";
            using (var form = new Form())
            {
                var header = new UserControlUnitechnik();
                form.Controls.Add(header);
                // The header is placed on a form that is shown before load is called.
                form.Show();
                header.load(node, model.Doc);

                Assert.Equal("00A123_Spring.000", Find<TextBox>(header, "txtFilenamePreview").Text);
            }
        }
    }
}
