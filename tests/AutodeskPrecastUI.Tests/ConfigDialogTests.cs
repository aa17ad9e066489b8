/*
 * Drives the configuration dialog the way a user would, then checks what it writes back. The
 * static helpers are shared with the other test classes through a static import: Find looks up a
 * named control anywhere below a root, and Type enters text into a unit-validated field. The test
 * builds a small configuration tree and opens the dialog on it. It selects a page in the tree,
 * checks the page's layout and starting value, types a new value and presses OK. It then reads the
 * document's configuration to see the edit stored and the untouched values kept.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Xunit;

namespace AutodeskPrecastUI.Tests
{
    public class ConfigDialogTests
    {
        /// <summary>
        /// Searches every level below root; First throws if no control has that name, so a renamed
        /// control fails the test at the lookup.
        /// </summary>
        internal static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).First();

        /// <summary>
        /// Flattens the control tree depth first, returning every nested TextBox in order of
        /// appearance.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TextBox> TextBoxes(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => c is TextBox t ? new[] { t } : TextBoxes(c));

        /// <summary>Types the text into the box of a unit-validated field, as the user does.</summary>
        internal static void Type(ItUserControlLabelTextBox field, string text)
        {
            // Takes the first TextBox found depth first inside the field, which is the box the
            // user types into.
            var box = TextBoxes(field).First();
            box.Focus();
            box.Text = text;
        }

        [Fact]
        public void ConfigDialog_SplittingPageEditedAndOk_WritesTheModelsConfiguration()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            // Only the splitting page is configured: panelName ties the node to the panel the
            // dialog shows, and each of the eight values starts at 1.0.
            var root = new ItCfgNode("Config");
            var splitting = root.forcePath("Wall/SolidWall/Splitting");
            splitting.panelName = "panelSDWSplitting";
            foreach (var name in new[] { "MinWallLength", "MaxWallLength", "MinWallHeight", "MaxWallHeight", "MaxWeight", "GapHeight", "GapWidth", "MinDistanceToOpenings" })
                splitting.appendChild(name).valueAsDouble = 1.0;
            var xCfg = new ItXmlConfig(root);

            using (var dialog = new ItDlgConfig(model.Doc, new ItConfig(model.Doc), ref xCfg))
            {
                dialog.Show();
                var tree = Find<TreeView>(dialog, "TreeViewConfig");
                // Takes the first child at each of four levels below the root, which leads down to
                // the splitting page.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                var page = Find<Control>(dialog, "itUserControlSplittingWallSD");
                Assert.True(page.Visible);
                Assert.Equal("Configuration", tree.Nodes[0].Text);
                var main = Find<Panel>(dialog, "panelMain");
                // Layout checks: the split container fills the client area, the main panel stays
                // clear of the button strip, and the splitting panel sits wholly inside the main
                // panel.
                Assert.Equal(dialog.ClientSize, Find<SplitContainer>(dialog, "splitVertical").Size);
                Assert.False(main.Bounds.IntersectsWith(Find<Panel>(dialog, "panelButtons").Bounds));
                Assert.True(main.ClientRectangle.Contains(Find<Panel>(dialog, "panelSDWSplitting").Bounds));
                var maxLength = Find<ItUserControlLabelTextBox>(page, "itUserControlMaxWallLength");
                // The stored 1.0 is shown as "1".
                Assert.Equal("1", Find<TextBox>(maxLength, "textBoxToValidate").Text);
                Type(maxLength, "40");
                Find<Button>(dialog, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // The values are read from the document after the dialog is disposed, so OK must have
            // written the edit into the model's configuration; MinWallLength was not touched and
            // keeps its 1.0.
            Assert.Equal(40.0, ItConfig.getNode(model.Doc, "Wall/SolidWall/Splitting/MaxWallLength").valueAsDouble);
            Assert.Equal(1.0, ItConfig.getNode(model.Doc, "Wall/SolidWall/Splitting/MinWallLength").valueAsDouble);
        }
    }
}
