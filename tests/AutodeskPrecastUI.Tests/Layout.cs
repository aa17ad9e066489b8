/*
 * Finds layout mistakes in a shown form by walking its control tree and collecting one message per
 * problem. First every control name in the tree is gathered, and the root's caption is checked
 * against those names and the placeholder pattern. Then check visits each control. Where a
 * control's nearest form or user control is listed in LaidOutFromResources, its visible children
 * are tested pairwise for overlap and one by one for sticking out of the parent. Their captions
 * are tested too. Every visible child is then visited in turn, whether or not its parent was
 * tested.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;

namespace AutodeskPrecastUI.Tests
{
    /// <summary>
    /// What the user sees wrong in a shown form laid out from the precast dialogs' .resx files: visible
    /// sibling controls that overlap or stick out of their parent, and captions that are a control's
    /// name or a designer placeholder (one word in camel case, or a word and a number).
    /// </summary>
    internal static class Layout
    {
        /// <summary>
        /// Matched against the type name of the nearest form or user control and against each of
        /// its base types, so a subclass of a listed type is checked too.
        /// </summary>
        static readonly string[] LaidOutFromResources =
        {
            "ItDlgReinfTypeOpenings", "ItUserControlOpeningIrons", "ItDlgReinfTypeLintel", "ItDlgReinfTypeLintelGirder",
            "ItDlgReinfTypeWallEdge", "ItDlgReinfTypeArea2", "ItDlgWallProperties", "ItDlgConfig", "ItUserControlDefReinfType",
            "ItUserControlDimLineDescription", "ItUserControlDimLinesDistances", "ItUserControlFabricLayer", "ItUserControlGirderLayer",
            "ItUserControlLifters", "ItUserControlPositioningPT", "ItUserControlRebarArea", "ItUserControlRebarLayer",
            "ItUserControlReinfTypes", "ItUserControlShopDrawing", "ItUserControlSplitting", "ItUserControlSplittingWall",
            "ItUserControlSplittingSlab", "DlgCFSConfig",
        };

        /// <summary>
        /// The three alternatives are lower then camel ("textLength"), Pascal with a second capital
        /// ("TextBox"), and letters then digits ("label1"). "OK", "Cancel" and any text with a
        /// space do not match.
        /// </summary>
        static readonly Regex Placeholder = new Regex(@"^([a-z]+[A-Z]\w*|[A-Z][a-z]+[A-Z]\w*|[A-Za-z]+\d+)$");

        internal static List<string> Problems(Control root)
        {
            // Names from the whole tree, so a caption equal to any control's name anywhere in the
            // form is reported.
            var names = new HashSet<string>();
            collectNames(root, names);
            var problems = new List<string>();
            caption(root, root.Text, names, problems);
            check(root, names, problems);
            return problems;
        }

        static void collectNames(Control control, HashSet<string> names)
        {
            names.Add(control.Name);
            foreach (Control child in control.Controls)
                collectNames(child, names);
        }

        /// <summary>The form or user control whose designer code placed the children of the control.</summary>
        static bool laidOut(Control control)
        {
            // Starts at the control itself, so a form or user control counts as its own layout
            // owner; a control with no such ancestor ends at null and is not checked.
            while (control != null && !(control is Form || control is UserControl))
                control = control.Parent;
            for (var type = control?.GetType(); type != null; type = type.BaseType)
                if (LaidOutFromResources.Contains(type.Name))
                    return true;
            return false;
        }

        static void caption(Control control, string text, HashSet<string> names, List<string> problems)
        {
            // Empty captions are never reported, so the empty Name of an unnamed control cannot
            // match.
            if (text.Length > 0 && (names.Contains(text) || Placeholder.IsMatch(text)))
                problems.Add(control.Name + " shows '" + text + "'");
        }

        static void check(Control control, HashSet<string> names, List<string> problems)
        {
            // Hidden controls count neither for overlap nor for the recursion below.
            var children = control.Controls.Cast<Control>().Where(c => c.Visible).ToList();
            // Up-down controls are skipped, so their inner parts are not compared with each other.
            if (laidOut(control) && !(control is UpDownBase))
            {
                for (int i = 0; i < children.Count; i++)
                {
                    for (int j = i + 1; j < children.Count; j++)
                        if (children[i].Bounds.IntersectsWith(children[j].Bounds))
                            problems.Add(control.Name + ": " + children[i].Name + " covers " + children[j].Name);
                    // A parent with AutoScroll may hold children beyond its client area, so only
                    // non-scrolling parents get the outside check.
                    if (!(control is ScrollableControl scrolled && scrolled.AutoScroll) && !control.ClientRectangle.Contains(children[i].Bounds))
                        problems.Add(control.Name + ": " + children[i].Name + " is outside");
                }
                // A labelled field is judged by its label; editable boxes, combo boxes, user
                // controls and grids show user data rather than a caption and are skipped.
                foreach (var child in children)
                    if (child is ItUserControlLabelTextBox field)
                        caption(field, field.Label, names, problems);
                    else if (!(child is TextBoxBase || child is ComboBox || child is UserControl || child is DataGridView))
                        caption(child, child.Text, names, problems);
            }
            foreach (var child in children)
                check(child, names, problems);
        }
    }
}
