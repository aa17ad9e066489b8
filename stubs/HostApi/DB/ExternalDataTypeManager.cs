// Stand-in for the host's half of ExternalDataTypeManager: links of external data kept as type
// elements (with their instances) in the document. A call made outside a transaction runs in one
// of its own, as the host's link commands do.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.DB
{
    public partial class ExternalDataTypeManager
    {
        private static T Change<T>(Document document, string name, Func<T> change)
        {
            if (document.IsModifiable)
                return change();
            using (var t = new Transaction(document, name))
            {
                t.Start();
                T result = change();
                t.Commit();
                return result;
            }
        }

        private static ExternalDataTypeElement TypeElement(Document document, ElementId typeId) =>
            document.GetElement(typeId) as ExternalDataTypeElement ?? throw new Exceptions.ArgumentException("The element is not a link type.", "typeId");

        public static IDictionary<ElementId, ExternalDataType> GetExternalDataTypes(Document document, Guid serverId) =>
            document.m_elements.Values.OfType<ExternalDataTypeElement>().Where(e => e.Data.ServerId == serverId).ToDictionary(e => e.Id, e => e.Data);

        public static ICollection<ElementId> GetInstancesOfExternalDataType(Document document, ExternalDataType dataType)
        {
            var types = new HashSet<ElementId>(document.m_elements.Values.OfType<ExternalDataTypeElement>().Where(e => e.Data.Id == dataType.Id).Select(e => e.Id));
            return document.m_elements.Values.Where(e => types.Contains(e.GetTypeId())).Select(e => e.Id).ToList();
        }

        /// <summary>
        /// Places an instance of a linked data type (with its initial transform); a data type not
        /// linked yet gets its type element first. Returns the instance's id.
        /// </summary>
        public static ElementId AddLink(Document document, ExternalDataType dataType) => Change(document, "Add link", () =>
        {
            ExternalDataTypeElement type = document.m_elements.Values.OfType<ExternalDataTypeElement>().FirstOrDefault(e => e.Data.Id == dataType.Id);
            if (type == null)
            {
                type = document.AddElement(new ExternalDataTypeElement { Data = dataType });
                type.LoadName(System.IO.Path.GetFileName(dataType.DataSource));
            }
            var instance = document.AddElement(new ExternalDataTypeInstance());
            instance.ChangeTypeId(type.Id);
            return instance.Id;
        });

        /// <summary>Reloads a link, from another file when asked (the host asks the user which); a missing file is a broken reference.</summary>
        public static ExternalDataTypeStatus ReloadLink(Document document, ElementId typeId, bool reloadFromNewLocation)
        {
            ExternalDataTypeElement type = TypeElement(document, typeId);
            string path = type.Data.DataSource;
            if (reloadFromNewLocation)
            {
                path = HostUser.Ask(HostQuestionKind.OpenFile, "Reload the link from", null);
                if (string.IsNullOrEmpty(path))
                    return type.Status;
                path = System.IO.Path.GetFullPath(path);
            }
            return Change(document, "Reload link", () =>
            {
                if (reloadFromNewLocation)
                {
                    foreach (var p in GetExternalDataTypeServer(type.Data.ServerId)?.GetLinkProperties(document, path) ?? new Dictionary<string, string> { [ExternalDataType.PathProperty] = path })
                        type.Data.SetProperty(p.Key, p.Value);
                    type.Data.DataSource = path;
                }
                type.Status = System.IO.File.Exists(type.Data.DataSource) ? ExternalDataTypeStatus.Loaded : ExternalDataTypeStatus.BrokenReference;
                document.MarkModified(typeId);
                return type.Status;
            });
        }

        public static ExternalDataTypeStatus UnloadLink(Document document, ElementId typeId) => Change(document, "Unload link", () =>
        {
            ExternalDataTypeElement type = TypeElement(document, typeId);
            type.Status = ExternalDataTypeStatus.Unloaded;
            document.MarkModified(typeId);
            return type.Status;
        });

        public static void RemoveLinkType(Document document, ElementId typeId) => Change(document, "Remove link", () =>
        {
            TypeElement(document, typeId);
            var ids = document.m_elements.Values.Where(e => e.GetTypeId() == typeId).Select(e => e.Id).ToList();
            ids.Add(typeId);
            return document.Delete(ids);
        });

        public static void UpdateExternalDataTypeForLink(Document document, ElementId typeId, ExternalDataType dataType) => Change(document, "Update link", () =>
        {
            TypeElement(document, typeId).Data = dataType;
            document.MarkModified(typeId);
            return typeId;
        });

        /// <summary>The registered server of external data types with this id, in any service.</summary>
        public static IExternalDataTypeServer GetExternalDataTypeServer(Guid serverId) =>
            ExternalServiceRegistry.GetServices().Select(s => s.GetServer(serverId)).OfType<IExternalDataTypeServer>().FirstOrDefault();

        /// <summary>
        /// The link manager's Add: asks the user for a local file (a cloud model needs a sign-in the
        /// host does not have), takes its properties from the data type's server and places its
        /// first instance. Returns the instance, or the invalid id when nothing was added.
        /// </summary>
        public static ElementId OnAddLink_Click(Document document, Guid serverId, bool local)
        {
            if (!local)
                return ElementId.InvalidElementId;
            string path = HostUser.Ask(HostQuestionKind.OpenFile, "Select the file to link", null);
            if (string.IsNullOrEmpty(path))
                return ElementId.InvalidElementId;
            path = System.IO.Path.GetFullPath(path);
            var properties = GetExternalDataTypeServer(serverId)?.GetLinkProperties(document, path) ?? new Dictionary<string, string> { [ExternalDataType.PathProperty] = path };
            var dataType = new ExternalDataType(Guid.NewGuid(), serverId, properties) { DataSource = path };
            dataType.SetInitialTransform(Transform.Identity);
            return AddLink(document, dataType);
        }
    }
}
