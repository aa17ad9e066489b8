// Stand-in for the host's members that the steel-connections add-in calls: the in-house debug
// channel, structural connections and their types (connected elements, applicability-range and
// custom-template buffers), and the steel properties kept on elements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        /// <summary>Writes a debug message of an add-in to the journal.</summary>
        public static void PostInHouseDbgInfo(string message, string user, string date, int line = 0, string file = "") =>
            Autodesk.Revit.HostStandIn.HostUser.WriteJournal("DBG_INFO: " + user + ": " + message);

        /// <summary>A debug warning with the place in the source that raised it.</summary>
        public static void PostInHouseDbgWarn(string message, string user, string date, int line, string file) =>
            PostInHouseDbgWarn(message + " at " + System.IO.Path.GetFileName(file) + ":" + line, user, date);
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public partial class StructuralConnectionHandlerType
    {
        private byte[] m_ranges = new byte[0];
        private byte[] m_template = new byte[0];
        private Guid m_templateHash, m_templateId;

        public static StructuralConnectionHandlerType Create(Document document, string familyName)
        {
            var type = document.AddElement(new StructuralConnectionHandlerType { Name = familyName });
            type.AddParameter("Family Name", StorageType.String).Set(familyName);
            return type;
        }

        public int GetRangesOfApplicabilityBufferSize() => m_ranges.Length;
        public void GetRangesOfApplicabilityBuffer(IntPtr buffer, int size) => Marshal.Copy(m_ranges, 0, buffer, Math.Min(size, m_ranges.Length));
        public void SetRangesOfApplicabilityBuffer(IntPtr buffer, int size) { m_ranges = new byte[size]; Marshal.Copy(buffer, m_ranges, 0, size); }

        public bool GetCustomConnectionTemplateUniqueId(ref Guid id) { id = m_templateId; return m_template.Length > 0; }
        public bool GetCustomConnectionTemplateDataHash(ref Guid hash) { hash = m_templateHash; return m_template.Length > 0; }
        public int GetCustomConnectionTemplateDataSize() => m_template.Length;
        public void GetCustomConnectionTemplateData(IntPtr buffer, int size) => Marshal.Copy(m_template, 0, buffer, Math.Min(size, m_template.Length));
        public void SetCustomConnectionTemplateData(IntPtr buffer, int size, Guid hash, Guid uniqueId)
        {
            m_template = new byte[size]; Marshal.Copy(buffer, m_template, 0, size);
            m_templateHash = hash; m_templateId = uniqueId;
        }
    }

    public partial class StructuralConnectionHandler
    {
        private readonly List<ElementId> m_connected = new List<ElementId>();

        public static StructuralConnectionHandler Create(Document document, IList<ElementId> connectedIds, ElementId typeId)
        {
            var handler = new StructuralConnectionHandler();
            handler.m_connected.AddRange(connectedIds);
            document.AddElement(handler, Category.GetCategory(document, BuiltInCategory.OST_StructConnections));
            handler.ChangeTypeId(typeId);
            return handler;
        }

        public IList<ElementId> GetConnectedElementIds() => m_connected.ToList();
        /// <summary>A connection of a custom (user-defined template) type.</summary>
        public bool IsCustom() => (Document.GetElement(GetTypeId()) as StructuralConnectionHandlerType)?.GetCustomConnectionTemplateDataSize() > 0;
    }
}

namespace Autodesk.Revit.DB.Steel
{
    /// <summary>The steel data kept on a host element: the GUID of its steel object and of the
    /// steel objects it refers to.</summary>
    public class SteelElementProperties
    {
        private static readonly Dictionary<Element, SteelElementProperties> s_props = new Dictionary<Element, SteelElementProperties>();
        private static readonly Dictionary<(Document, string), ElementId> s_materials = new Dictionary<(Document, string), ElementId>();

        public Guid UniqueID { get; set; }
        public List<Guid> References { get; } = new List<Guid>();

        public static SteelElementProperties AddSteelElementPropertiesToElement(Document doc, Element elem, Guid uniqueId)
        {
            var props = new SteelElementProperties { UniqueID = uniqueId };
            s_props[elem] = props;
            return props;
        }

        public static SteelElementProperties GetSteelElementProperties(Element elem) => elem != null && s_props.TryGetValue(elem, out var p) ? p : null;

        public void UpdateExternalUniqueIdsAfterPaste(Dictionary<Guid, Guid> map)
        {
            for (int i = 0; i < References.Count; i++)
                if (map.TryGetValue(References[i], out var pasted)) References[i] = pasted;
        }

        public static void RegisterMaterial(Document doc, ElementId materialId, string uniqueId) => s_materials[(doc, uniqueId)] = materialId;
        public static ElementId GetRevitMaterialId(Document doc, string uniqueId) => s_materials.TryGetValue((doc, uniqueId), out var id) ? id : ElementId.InvalidElementId;
    }
}
