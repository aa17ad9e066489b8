using System;
using System.Windows;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.SteelConnectionsDB;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// Shows the connection pages in a window of their own, registered with the host's modeless
    /// UI manager until it closes.
    /// </summary>
    public class SteelConnectionPagesHandlerModeless : SteelConnectionHandler, IModelessUI
    {
        private Window _window;
        private PropertySheet _propertySheet;

        public SteelConnectionPagesHandlerModeless(Document document, Guid guid, StructuralConnectionHandler connection) :
            base(document, guid, connection)
        {
        }

        public Guid ModelessID { get; set; }

        public ModelessUIManager ModelessUIManager { get; set; }

        protected override bool ShowConnectionPages()
        {
            _propertySheet = new PropertySheet(this, _doc);
            if (!_propertySheet.IsValid)
                return false;
            _window = new Window { Content = _propertySheet, SizeToContent = SizeToContent.WidthAndHeight, Title = Connection.Name };
            _window.Closed += (s, e) => OnClosed();
            _window.Show();
            return true;
        }

        internal override void MakeRequest(RequestId reqType, ChangeInfo_BasicChange changeInfo)
        {
            if (reqType == RequestId.kCloseDialog)
                ForceCloseDialog();
            else
                UpdateParameters(_doc, changeInfo);
        }

        public void ForceCloseDialog()
        {
            if (_window != null)
                _window.Close();
        }

        public void CloseUI()
        {
            ForceCloseDialog();
        }

        private void OnClosed()
        {
            _propertySheet.ClearPages(false);
            if (ModelessUIManager != null)
                ModelessUIManager.UnregisterUI(ModelessID);
            _window = null;
            FreeResources();
        }
    }
}
