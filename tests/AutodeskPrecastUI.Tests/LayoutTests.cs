/*
 * Opens each precast dialog on one shared model and collects every layout problem reported by
 * Layout.Problems on each page. Dialogs yields factories, so each dialog is made inside its own
 * using block and disposed before the next one. Because Dialogs is an iterator, its setup code
 * runs only when enumeration reaches it. For example, the configuration holding "Area 4" and "Edge
 * 2" is written only after the earlier dialogs are done. Pages is lazy as well: the test checks
 * the layout at each yield, while that page is the one on screen. All problems are gathered first
 * and reported together in a single assertion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;
using Autodesk.Precast.UI.Openings;
using Autodesk.Precast.UI.Wall;
using Autodesk.Revit.DB.Structure;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.PrecastWall;
using Jalranix.ZALRERIO.Reinforcement;
using Xunit;
using static AutodeskPrecastUI.Tests.ConfigDialogTests;
using DB = Autodesk.Revit.DB;

namespace AutodeskPrecastUI.Tests
{
    public class LayoutTests
    {
        static IEnumerable<Func<Form>> Dialogs(PrecastModel model)
        {
            var doc = model.Doc;
            // The door type is written to a node and read back with the model's document, the way
            // the door dialog gets a type from the configuration.
            var node = ItConfig.DoorReinforcement.Type1("Door 1", null).writeToConfig(new ItCfgNode("Door"));
            var door = new ItReinfTypeDoor(node, doc);
            door.readFromConfig(node, ReinforcementType.Door);
            yield return () => new ItDlgReinfTypeDoor(door);
            yield return () => new ItDlgReinfTypeOpenings(ItConfig.OpeningReinforcement.Type1("Window 1", doc));
            yield return () => new ItDlgReinfTypeWallEdge(ItConfig.EdgeReinforcement.SlipIn("Edge 1", doc));
            yield return () => new ItDlgReinfTypeLintel(ItConfig.LintelReinforcement.AreaReinfType2("Lintel 1", doc));
            yield return () => new ItDlgReinfTypeLintelGirder(ItConfig.LintelReinforcement.GirderReinfType1("Lintel 2", doc));
            yield return () => new ItDlgReinfTypeArea2(ItConfig.SolidWallReinforcement.AreaReinfType1("Area 1", doc), ProductType.SDW);
            yield return () => new ItDlgReinfTypeArea2(ItConfig.DoubleWallReinforcement.FabricReinfType("Area 2", doc), ProductType.DBW);
            yield return () => new ItDlgReinfTypeArea2(ItConfig.GirderSlabReinforcement.AreaReinfType1("Area 3", doc), ProductType.GDS);
            yield return () => new DlgCFSConfig(doc);
            var root = new ItCfgNode("Config");
            // Two slab splitting values, so the configuration dialog has a tree with a page to
            // show.
            root.forcePath("Slab/SolidSlab/Splitting/MinElementWidth");
            root.forcePath("Slab/SolidSlab/Splitting/MaxElementWidth");
            var xCfg = new ItXmlConfig(root);
            yield return () => new ItDlgConfig(doc, new ItConfig(doc), ref xCfg);
            // A wall's part stored as its shell with bars, in an assembly; the configuration has an area and an edge type.
            DB.AssemblyInstance assembly = null;
            model.Change(() =>
            {
                var cfg = new ItCfgNode("Config");
                // The area and edge types are stored at the paths for solid-wall reinforcement
                // types, and setConfigData makes this the document's configuration.
                ItConfig.SolidWallReinforcement.AreaReinfType1("Area 4", doc).writeToConfig(cfg.forcePath(ItConfig.getPathReinfTypes(ReinforcementType.WallArea, ProductType.SDW)));
                ItConfig.EdgeReinforcement.SlipIn("Edge 2", doc).writeToConfig(cfg.forcePath(ItConfig.getPathReinfTypes(ReinforcementType.WallEdge, ProductType.SDW)));
                new ItConfig(doc).setConfigData(new ItXmlConfig(cfg));
                var wall = DB.Wall.Create(doc, DB.Line.CreateBound(DB.XYZ.Zero, new DB.XYZ(10, 0, 0)), model.Level.Id, true);
                // The wall is split into parts; its first part is saved as a solid-wall element
                // and put into an assembly, the element the wall properties dialog is made from.
                DB.PartUtils.CreateParts(doc, new[] { wall.Id });
                var part = doc.GetElement(DB.PartUtils.GetAssociatedParts(doc, wall.Id, false, false).First());
                part.save(new ItWallElement { productType = ProductType.SDW }, ItBase.guid);
                assembly = DB.AssemblyInstance.Create(doc, new[] { part.Id }, new DB.ElementId(DB.BuiltInCategory.OST_Walls));
            });
            yield return () => ItDlgWallProperties.Create(assembly);
        }

        /// <summary>Each page of the dialog in turn: every tab, and every page of the configuration dialog.</summary>
        static IEnumerable<string> Pages(Form dialog)
        {
            yield return dialog.Name;
            // The configuration dialog keeps its pages in the private field "panels", which is
            // read by reflection; other dialogs have none, and the loop below is skipped.
            var panels = dialog is ItDlgConfig ? typeof(ItDlgConfig).GetField("panels", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog) as IEnumerable : null;
            foreach (var panel in panels?.Cast<ItPanelData>().Select(p => p.panel) ?? Enumerable.Empty<Panel>())
            {
                // displayPanel is private and is called by name; after it, that panel is the one
                // shown when the caller checks the layout.
                typeof(ItDlgConfig).GetMethod("displayPanel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { panel.Name });
                yield return panel.Name;
            }
            // Tab controls are collected after the configuration pages, and only those visible at
            // that moment; ToList fixes the list before tabs are switched.
            foreach (var tabs in All(dialog).OfType<TabControl>().Where(t => t.Visible).ToList())
                foreach (TabPage page in tabs.TabPages)
                {
                    tabs.SelectedTab = page;
                    yield return page.Name;
                }
        }

        /// <summary>
        /// Flattens a tree depth first, each node before its children.
        /// </summary>
        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>
        /// Every control below root, each before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void PrecastDialogs_Shown_NoControlCoversAnotherAndNoCaptionIsAControlsName()
        {
            var model = new PrecastModel();
            ItGlobals.ActiveDocument = model.Doc;
            // The bar type gives the door dialog's list a real entry to lay out.
            model.Change(() => RebarBarType.Create(model.Doc).Name = "12 mm");
            var problems = new List<string>();
            foreach (var make in Dialogs(model))
                using (var dialog = make())
                {
                    dialog.Show();
                    foreach (var page in Pages(dialog))
                    {
                        // Handles queued window messages so that the layout reflects the page just
                        // selected before bounds are read.
                        Application.DoEvents();
                        problems.AddRange(Layout.Problems(dialog).Select(p => dialog.Name + "/" + page + ": " + p));
                    }
                    // Tree nodes whose text still begins with "cfgNode" are reported as captions
                    // that leaked through.
                    if (dialog is ItDlgConfig)
                        problems.AddRange(Nodes(Find<TreeView>(dialog, "TreeViewConfig").Nodes)
                            .Where(n => n.Text.StartsWith("cfgNode")).Select(n => "tree shows " + n.Text));
                }
            // The same problem is often reported on several pages of one dialog; Distinct keeps
            // the failure message short.
            Assert.True(problems.Count == 0, string.Join(Environment.NewLine, problems.Distinct()));
        }
    }
}
