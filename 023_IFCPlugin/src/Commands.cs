/*
 * Registers two commands in IFC_GROUP that start an export, one in the coordination view and one
 * in the fabrication view. Each creates a new IFC exporter and calls RunIFCExport with imperial
 * units, an empty string and null. The command flags let a preselected pick set be used and ask
 * for a redraw.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Runtime;
using System;

namespace IFCPlugin
{
    public class Commands
    {
        [CommandMethod("IFC_GROUP", "IFC_Export_CV", "IFCExportCV", CommandFlags.UsePickSet | CommandFlags.Redraw)]
        public void RunIFCExportInCoordinationView()
        {
            try
            {
                IFC ifc = new IFC();
                ifc.RunIFCExport(ViewType.kCoordination, "", ExportUnitType.Imperial, null);
            }
            catch (Exception)
            {
            }
        }

        [CommandMethod("IFC_GROUP", "IFC_Export", "IFCExport", CommandFlags.UsePickSet | CommandFlags.Redraw)]
        public void RunIFCExportInFabricationView()
        {
            try
            {
                IFC ifc = new IFC();
                ifc.RunIFCExport(ViewType.kFabrication, "", ExportUnitType.Imperial, null);
            }
            catch (Exception)
            {
            }
        }
    }
}
