using System.Windows.Controls;

using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsDB;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// The tabs of a connection's pages: its design page.
    /// </summary>
    public class PropertySheet : UserControl
    {
        private readonly TabControl _tabs = new TabControl();
        private JointDesignPage _designPage;

        public PropertySheet(SteelConnectionHandler handler, Document doc)
        {
            IsValid = handler.Connection != null && SteelModelManager.Instance.GetAttachments(doc) != null;
            if (IsValid)
            {
                _designPage = new JointDesignPage(doc, new JointDialog(handler));
                _tabs.Items.Add(new TabItem { Header = HelperMethods.ReadUPS_PRP(205), Content = _designPage });
            }
            Width = 420;
            Height = 560;
            Content = _tabs;
        }

        public bool IsValid { get; private set; }

        /// <summary>
        /// Removes the pages; unless they are kept alive, they are disposed.
        /// </summary>
        public void ClearPages(bool keepAlive)
        {
            _tabs.Items.Clear();
            if (!keepAlive && _designPage != null)
                _designPage.Dispose();
            _designPage = null;
        }
    }

    /// <summary>
    /// The dialog side a joint page talks to: the handler of the connection it edits.
    /// </summary>
    public class JointDialog
    {
        public JointDialog(SteelConnectionHandler handler)
        {
            Handler = handler;
        }

        public SteelConnectionHandler Handler { get; private set; }
    }
}
