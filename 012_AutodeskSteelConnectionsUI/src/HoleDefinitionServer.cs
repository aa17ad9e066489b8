/*
 * Registers with the host's hole-definition service and answers its requests. For the requested
 * element it finds the steel part, opens each of the part's features and reports the diameter of
 * every connection hole. The other methods only identify the server and the service it serves.
 */
using System;
using System.Linq;

using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using Autodesk.SteelConnectionsDB;
using Autodesk.SteelConnectionsDB.Utils;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// Server for the host's hole-definition service: lists the diameters of the holes in a steel
    /// element's part.
    /// </summary>
    internal class HoleDefinitionServer : IHoleDefinitionServer
    {
        Guid _serverGuid = new Guid("6A0C3E51-2F7B-4D98-B1C4-90E2A7D35B12");

        /// <summary>
        /// False when the element has no steel part.
        /// </summary>
        public bool GetHoleDefinitions(HoleDefinitionServiceData data)
        {
            var part = ApplicabilityRangeDescBuilder.GetSteelObject(data.Document, data.ElementId) as AtomicElement;
            // A missing steel object and an object that is not an atomic element both end here,
            // with nothing added.
            if (part == null)
                return false;
            // Diameters are appended to the host's list in feature order, with duplicates kept; a
            // part without hole features still returns true.
            foreach (var hole in part.GetFeatures(false).Select(DatabaseManager.Open).OfType<ConnectionHoleFeature>())
                data.HoleDiameters.Add(hole.Hole.Diameter);
            return true;
        }

        public string GetDescription()
        {
            return "HoleDefinitionServer";
        }

        public string GetName()
        {
            return "HoleDefinitionServer";
        }

        public Guid GetServerId()
        {
            return _serverGuid;
        }

        public ExternalServiceId GetServiceId()
        {
            return ExternalServices.BuiltInExternalServices.HoleDefinitionService;
        }

        public string GetVendorId()
        {
            return "JALRANIX";
        }
    }
}
