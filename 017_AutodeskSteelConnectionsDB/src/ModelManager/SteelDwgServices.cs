using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.Revit.DB;
using CadDatabase = Autodesk.AdvanceSteel.CADLink.Database.Database;
using Document = Autodesk.Revit.DB.Document;

namespace Autodesk.SteelConnectionsDB
{
    /// <summary>
    /// Services of the fabrication drawing: which steel objects the user sees as host elements,
    /// and which database is current.
    /// </summary>
    public class SteelDwgServices
    {
        private static readonly SteelDwgServices s_instance = new SteelDwgServices();

        public static SteelDwgServices Instance { get { return s_instance; } }

        public DatabaseEnabler Enabler { get; } = new DatabaseEnabler();

        /// <summary>
        /// Parts, bolts, welds, connectors and features: the objects that have a host element or
        /// subelement.
        /// </summary>
        public static ClassTypeFilter GetFilterForRvtUserRelevantObjects()
        {
            var filter = new ClassTypeFilter();
            foreach (var t in new[] { FilerObject.eObjectType.kBeamStraight, FilerObject.eObjectType.kBeamBent, FilerObject.eObjectType.kBeamPolyEntity,
                FilerObject.eObjectType.kBeamCompound, FilerObject.eObjectType.kPlate, FilerObject.eObjectType.kPlateFolded,
                FilerObject.eObjectType.kScrewBoltPattern, FilerObject.eObjectType.kWeldPattern, FilerObject.eObjectType.kConnectorEntity,
                FilerObject.eObjectType.kSpecialPart, FilerObject.eObjectType.kFeature })
                filter.AppendAcceptedClass(t);
            return filter;
        }

        public static bool IsUserRelevantObject(FilerObject fo)
        {
            return fo != null && GetFilterForRvtUserRelevantObjects().Filter(fo.Type()) != FilerObject.eObjectType.kNone;
        }

        public class DatabaseEnabler
        {
            public void SetCurrentDatabase(CadDatabase db)
            {
                DocumentManager.GetCurrentDocument().CurrentCADDatabase = db;
            }
        }
    }

    public class SteelDwgSettingsManager
    {
        public static SteelDwgSettingsManager Instance { get; } = new SteelDwgSettingsManager();

        /// <summary>
        /// Asserts go to the in-house debug channel; off unless the host's debug mode
        /// "SteelConnections_EnableErrorMessages" is set.
        /// </summary>
        public bool EnableErrorMessages
        {
            get { return Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("SteelConnections_EnableErrorMessages"); }
        }
    }
}

namespace Autodesk.SteelConnectionsDB.Utils
{
    public static class SteelModelUtilities
    {
        /// <summary>
        /// A steel task (a write on the fabrication model) is running in the document.
        /// </summary>
        public static bool IsAnyTaskInProgress(Document doc, bool bCheckSecondary)
        {
            return FabricationOnlyTransaction.IsWriteTransactionStarted(doc)
                || (bCheckSecondary && Autodesk.Revit.DB.Steel.SteelModelManager.GetInstance().IsAnySteelTaskSecondaryData(doc));
        }

        /// <summary>
        /// The host element that holds the steel object of the handle as a subelement; null when
        /// it is nobody's subelement.
        /// </summary>
        public static Element GetRvtSubelementFromASObjHandle(Document doc, string handle)
        {
            var att = SteelModelManager.Instance.GetAttachments(doc);
            if (att == null)
                return null;
            Guid uid = att.RevitLink.GetExtUniqueId(handle);
            Guid main = att.Subelements.GetMainElement(uid);
            if (main == Guid.Empty || main == uid || att.Subelements.GetRvtSubelementId(uid) < 0)
                return null;
            return doc.GetElement(att.RevitLink.GetRevitId(main));
        }

        /// <summary>
        /// A feature belongs to its part, an object a joint made to the joint: mainGuid gets that
        /// owner's GUID.
        /// </summary>
        public static bool IsSubelement(FilerObject fo, ref Guid mainGuid)
        {
            FilerObject owner = fo is FeatureObject ? ((FeatureObject)fo).GetOwner()
                : fo is ConstructionElement ? ((ConstructionElement)fo).DrivingPassiveConstructionObject : null;
            if (owner == null)
                return false;
            mainGuid = owner.GetUniqueId();
            return true;
        }

        public static T To<T>(Element element) where T : Element
        {
            return element as T;
        }

        /// <summary>
        /// Writes the model data to the file when it matches its hash.
        /// </summary>
        public static bool RestoreModelFromData(byte[] data, Guid hash, string fileName)
        {
            if (data == null || string.IsNullOrEmpty(fileName) || Hash(data) != hash)
                return false;
            File.WriteAllBytes(fileName, data);
            return true;
        }

        public static void GetModelDataFromFile(string fileName, out byte[] data, out Guid hash)
        {
            data = File.ReadAllBytes(fileName);
            hash = Hash(data);
        }

        internal static Guid Hash(byte[] data)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(data));
        }
    }
}
