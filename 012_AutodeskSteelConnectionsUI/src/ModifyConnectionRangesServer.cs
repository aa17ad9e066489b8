/*
 * Serves the host's modify-connection-ranges requests. It reads the connection type's range table
 * and shows it on a ranges page in a modal window owned by the host window. It then writes the
 * table back to the type inside a transaction.
 */
using System;
using System.Windows;
using System.Windows.Interop;

using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using Autodesk.SteelConnectionsDB;
using Autodesk.SteelConnectionsUI.GUI;
using Autodesk.SteelConnectionsUI.GUI.RangesOfApplicability;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// Server for the host's modify-connection-ranges service: shows the ranges of applicability of
    /// a connection type and saves them on the type when the page is closed.
    /// </summary>
    internal class ModifyConnectionRangesServer : IModifyConnectionRangesServer
    {
        Guid _serverGuid = new Guid("6A0C3E51-2F7B-4D98-B1C4-90E2A7D35B13");

        /// <summary>
        /// False when the element is not a connection type.
        /// </summary>
        public bool ModifyConnectionRanges(ModifyConnectionRangesServiceData data)
        {
            // Null for a missing element or any other element class, which ends the request with
            // false.
            var type = data.Document.GetElement(data.ConnectionTypeId) as StructuralConnectionHandlerType;
            if (type == null)
                return false;
            // The page edits this table in place, so nothing is copied back from the page
            // afterwards.
            var rangesData = new RangesOfApplicabilityDataUI(ApplicabilityRangesAccess.GetRanges(type));
            var page = new RangesOfAplicabilityPage(data.Document, rangesData) { ParentWinHandle = data.GetWindowHandle() };
            var window = new Window { Content = page, SizeToContent = SizeToContent.WidthAndHeight };
            // Giving the WPF window the host's window handle as its owner keeps it in front of the
            // host while it is open.
            new WindowInteropHelper(window).Owner = data.GetWindowHandle();
            // The dialog result is not read: the table is saved however the window was closed.
            window.ShowDialog();
            using (var transaction = new FabricationTransaction(data.Document, false, "Modify connection ranges"))
            {
                ApplicabilityRangesAccess.SaveRanges(type, rangesData.Table);
                transaction.Commit();
            }
            return true;
        }

        public string GetDescription()
        {
            return "ModifyConnectionRangesServer";
        }

        public string GetName()
        {
            return "ModifyConnectionRangesServer";
        }

        public Guid GetServerId()
        {
            return _serverGuid;
        }

        public ExternalServiceId GetServiceId()
        {
            return ExternalServices.BuiltInExternalServices.ModifyConnectionRangesService;
        }

        public string GetVendorId()
        {
            return "JALRANIX";
        }
    }
}
