using System;
using System.Collections.Generic;

namespace Autodesk.SteelConnectionsUI.GUI
{
    /// <summary>
    /// The named items a ListManagerControl shows and edits; items with errors are flagged.
    /// </summary>
    internal interface IListManagerDataContext
    {
        IList<string> Items { get; }
        string SelectedItem { get; set; }
        string FlaggedItemMessage { get; }
        event EventHandler<IEnumerable<string>> FlaggedItemsChanged;
        bool AddItem(string name);
        bool DuplicateItem(string name, string newName);
        bool RemoveItem(string name);
        bool RenameItem(string name, string newName);
    }
}
