// Stand-in for the host's members that the steel-connections add-in calls: the in-house debug
// channel, structural connections and their types (connected elements, applicability-range and
// custom-template buffers).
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

        /// <summary>The model file keeps the custom template (a drawing of the steel-modelling host, as text); read back, its hash is the MD5 of its bytes.</summary>
        internal override string FileData
        {
            get => System.Text.Encoding.UTF8.GetString(m_template);
            set
            {
                m_template = System.Text.Encoding.UTF8.GetBytes(value);
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    m_templateHash = new Guid(md5.ComputeHash(m_template));
                m_templateId = Guid.NewGuid();
            }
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

        /// <summary>The model file keeps the connected elements' ids, separated by spaces.</summary>
        internal override string FileData
        {
            get => string.Join(" ", m_connected);
            set => m_connected.AddRange(value.Split(' ').Select(ElementId.Parse));
        }
        /// <summary>A connection of a custom (user-defined template) type.</summary>
        public bool IsCustom() => (Document.GetElement(GetTypeId()) as StructuralConnectionHandlerType)?.GetCustomConnectionTemplateDataSize() > 0;
    }
}
