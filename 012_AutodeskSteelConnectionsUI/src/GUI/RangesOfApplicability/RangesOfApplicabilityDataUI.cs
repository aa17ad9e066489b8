using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using Autodesk.AdvanceSteel.ApplicabilityRanges;
using Autodesk.Revit.DB;

namespace Autodesk.SteelConnectionsUI.GUI.RangesOfApplicability
{
    /// <summary>
    /// What the ranges page edits: the range table, its rows as a named list, and the connection's
    /// input members.
    /// </summary>
    public class RangesOfApplicabilityDataUI
    {
        public RangesOfApplicabilityDataUI(RuleApplicabilityRangeTable table)
        {
            Table = table;
            RangesListData = new RangesListData(table);
            InputMembersDataContext = new InputMembersData(this);
        }

        public RuleApplicabilityRangeTable Table { get; private set; }
        internal RangesListData RangesListData { get; private set; }
        public InputMembersData InputMembersDataContext { get; private set; }
    }

    /// <summary>
    /// The table's rows by name ("Range 1", ...); a row whose conditions contradict (minimum above
    /// maximum) is flagged.
    /// </summary>
    internal class RangesListData : IListManagerDataContext
    {
        private readonly RuleApplicabilityRangeTable _table;
        private readonly List<string> _names;

        internal RangesListData(RuleApplicabilityRangeTable table)
        {
            _table = table;
            _names = Enumerable.Range(1, table.Rows.Count).Select(i => "Range " + i).ToList();
        }

        public IList<string> Items { get { return _names.ToList(); } }
        public string SelectedItem { get; set; }
        public string FlaggedItemMessage { get { return Properties.Resources.RvtExtString_RangesListInvalidItem; } }
        public event EventHandler<IEnumerable<string>> FlaggedItemsChanged;

        public bool AddItem(string name)
        {
            if (_names.Contains(name))
                return false;
            _names.Add(name);
            _table.Rows.Add(new RuleApplicabilityRangeRow());
            RaiseFlagged();
            return true;
        }

        public bool DuplicateItem(string name, string newName)
        {
            int i = _names.IndexOf(name);
            if (i < 0 || _names.Contains(newName))
                return false;
            var copy = new RuleApplicabilityRangeRow();
            copy.Conditions.AddRange(_table.Rows[i].Conditions);
            _names.Add(newName);
            _table.Rows.Add(copy);
            RaiseFlagged();
            return true;
        }

        public bool RemoveItem(string name)
        {
            int i = _names.IndexOf(name);
            if (i < 0)
                return false;
            _names.RemoveAt(i);
            _table.Rows.RemoveAt(i);
            RaiseFlagged();
            return true;
        }

        public bool RenameItem(string name, string newName)
        {
            int i = _names.IndexOf(name);
            if (i < 0 || string.IsNullOrWhiteSpace(newName) || (newName != name && _names.Contains(newName)))
                return false;
            _names[i] = newName;
            return true;
        }

        private void RaiseFlagged()
        {
            if (FlaggedItemsChanged != null)
                FlaggedItemsChanged(this, _names.Where((n, i) => _table.Rows[i].Conditions.Any(c => c.Min > c.Max)).ToList());
        }
    }

    /// <summary>
    /// The connection's input members; the driver is the one whose tab is selected.
    /// </summary>
    public class InputMembersData
    {
        internal InputMembersData(RangesOfApplicabilityDataUI owner)
        {
            parent = owner;
        }

        public RangesOfApplicabilityDataUI parent;
        public int DriverIdx { get; set; }
    }

    /// <summary>
    /// One input member (a tab of the page).
    /// </summary>
    public class InputMemberData
    {
        public InputMembersData Parent { get; set; }
        public int InputMemberNumber { get; set; }
        public ElementId InputMemberId { get; set; }
    }

    /// <summary>
    /// Converts the page's values between document and internal units; set to the page's document.
    /// </summary>
    public static class ParamUnitConverter
    {
        public static Document CurrentDocument { get; set; }
    }

    /// <summary>
    /// A debug view of the ranges: the table's conditions as text, one row a line.
    /// </summary>
    public class RangesOfApplicabilityDebugUI : UserControl
    {
        public RangesOfApplicabilityDebugUI(Document doc, RangesOfApplicabilityDataUI rangesDataUI)
        {
            Width = 300;
            Content = new TextBox
            {
                IsReadOnly = true,
                Text = string.Join(Environment.NewLine, rangesDataUI.Table.Rows.Select(r =>
                    string.Join("; ", r.Conditions.Select(c => c.ElementIndex + "." + c.Property.Name + " in [" + c.Min + ", " + c.Max + "]"))))
            };
        }
    }
}
