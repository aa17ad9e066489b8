// Stand-in for the host's half of ExternalDataTypeManager: the links of external data in a
// document. A link is a type element (ExternalDataLinkType) holding its ExternalDataType; each
// placed instance is an ExternalDataLinkInstance of that type. Changes run in the caller's
// transaction, or in one of their own when none is open (as from the link manager's buttons).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.DB
{
    public partial class ExternalDataTypeManager
    {
        public static IDictionary<ElementId, ExternalDataType> GetExternalDataTypes(Document document, Guid serverId) =>
            document.m_elements.Values.OfType<ExternalDataLinkType>().Where(t => t.DataType.ServerId == serverId)
                .ToDictionary(t => t.Id, t => t.DataType);

        public static ICollection<ElementId> GetInstancesOfExternalDataType(Document document, ExternalDataType dataType)
        {
            ElementId handle = HandleOf(document, dataType);
            return document.m_elements.Values.OfType<ExternalDataLinkInstance>().Where(i => i.GetTypeId() == handle).Select(i => i.Id).ToList();
        }

        /// <summary>Places an instance of the link with the type's initial transform.</summary>
        public static ElementId AddLink(Document document, ExternalDataType dataType)
        {
            ElementId handle = HandleOf(document, dataType);
            if (handle == ElementId.InvalidElementId)
                throw new Exceptions.ArgumentException("The data type is not linked in the document.", "dataType");
            ElementId id = null;
            Modify(document, "Place Instance", () =>
            {
                var instance = document.AddElement(new ExternalDataLinkInstance { Transform = dataType.m_proxy.InitialTransform ?? Transform.Identity });
                instance.LoadName(document.GetElement(handle).Name);
                instance.ChangeTypeId(handle);
                id = instance.Id;
            });
            return id;
        }

        /// <summary>Reloads a link; from another file when reloadFrom is set (the host asks the user which).</summary>
        public static void ReloadLink(Document document, ElementId linkTypeId, bool reloadFrom)
        {
            ExternalDataLinkType link = LinkOf(document, linkTypeId);
            string path = link.DataType.DataSource;
            if (reloadFrom)
            {
                path = HostUser.Ask(HostQuestionKind.OpenFile, "Reload the link from", null);
                if (string.IsNullOrEmpty(path))
                    return;
                path = Path.GetFullPath(path);
            }
            Modify(document, "Reload", () =>
            {
                if (reloadFrom || File.Exists(path))
                    foreach (var p in GetExternalDataTypeServer(link.DataType.ServerId).GetLinkProperties(document, path))
                        link.DataType.SetProperty(p.Key, p.Value);
                link.DataType.DataSource = path;
                link.IsLoaded = true;
                document.MarkModified(link.Id);
            });
        }

        public static void UnloadLink(Document document, ElementId linkTypeId)
        {
            ExternalDataLinkType link = LinkOf(document, linkTypeId);
            Modify(document, "Unload", () => { link.IsLoaded = false; document.MarkModified(link.Id); });
        }

        /// <summary>Removes a link and its placed instances.</summary>
        public static void RemoveLinkType(Document document, ElementId linkTypeId)
        {
            ExternalDataLinkType link = LinkOf(document, linkTypeId);
            Modify(document, "Remove", () =>
                document.Delete(GetInstancesOfExternalDataType(document, link.DataType).Concat(new[] { link.Id }).ToList()));
        }

        public static void UpdateExternalDataTypeForLink(Document document, ElementId linkTypeId, ExternalDataType dataType)
        {
            ExternalDataLinkType link = LinkOf(document, linkTypeId);
            Modify(document, "Update Link", () => { link.DataType = dataType; document.MarkModified(link.Id); });
        }

        public static IExternalDataTypeServer GetExternalDataTypeServer(Guid serverId) =>
            ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalDataTypeService)?.GetServer(serverId) as IExternalDataTypeServer;

        /// <summary>
        /// The link manager's Add: asks the user for a local file (a cloud model needs a sign-in the
        /// host does not have), links it through the server and places its first instance. Returns
        /// the instance, or the invalid id when nothing was added.
        /// </summary>
        public static ElementId OnAddLink_Click(Document document, Guid serverId, bool local)
        {
            IExternalDataTypeServer server = GetExternalDataTypeServer(serverId);
            if (server == null || !local)
                return ElementId.InvalidElementId;
            string path = HostUser.Ask(HostQuestionKind.OpenFile, "Add a link to", null);
            if (string.IsNullOrEmpty(path))
                return ElementId.InvalidElementId;
            path = Path.GetFullPath(path);
            var dataType = new ExternalDataType(Guid.NewGuid(), serverId, server.GetLinkProperties(document, path)) { DataSource = path };
            dataType.SetInitialTransform(Transform.Identity);
            ElementId id = null;
            Modify(document, "Add Link", () =>
            {
                AddLinkType(document, dataType);
                id = AddLink(document, dataType);
            });
            return id;
        }

        /// <summary>Links a data type (whose DataSource is set) in the document; returns the link's type element.</summary>
        public static ElementId AddLinkType(Document document, ExternalDataType dataType)
        {
            ElementId id = null;
            Modify(document, "Add Link", () =>
            {
                var link = document.AddElement(new ExternalDataLinkType { DataType = dataType });
                link.LoadName(Path.GetFileName(dataType.DataSource));
                id = link.Id;
            });
            return id;
        }

        private static ElementId HandleOf(Document document, ExternalDataType dataType) =>
            document.m_elements.Values.OfType<ExternalDataLinkType>().FirstOrDefault(t => t.DataType.Id == dataType.Id)?.Id ?? ElementId.InvalidElementId;

        private static ExternalDataLinkType LinkOf(Document document, ElementId id) =>
            document.GetElement(id) as ExternalDataLinkType ?? throw new Exceptions.ArgumentException("The element " + id + " is not a link.", "linkTypeId");

        private static void Modify(Document document, string name, Action change)
        {
            if (document.IsModifiable) { change(); return; }
            using (var t = new Transaction(document, name))
            {
                t.Start();
                change();
                t.Commit();
            }
        }
    }
}
