using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.ExternalDb;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;

namespace Autodesk.SteelConnectionsDB
{
    /// <summary>
    /// Links the host elements of a document to the steel objects: element and GUID both ways
    /// (kept on the element's steel properties too), GUID to drawing handle through the database's
    /// dictionary.
    /// </summary>
    public class RvtExtLink
    {
        private readonly Document _doc;
        private readonly Dictionary<Guid, ElementId> _rvtIds = new Dictionary<Guid, ElementId>();

        internal RvtExtLink(Document doc, UidDictionary dict)
        {
            _doc = doc;
            ExtUidDictionary = dict;
        }

        public UidDictionary ExtUidDictionary { get; private set; }

        /// <summary>
        /// Records that the element stands for the steel object of the given GUID and handle.
        /// </summary>
        public void Link(ElementId rvtId, Guid uid, string handle)
        {
            ExtUidDictionary.SetHandle(uid, handle);
            _rvtIds[uid] = rvtId;
            Element elem = _doc.GetElement(rvtId);
            if (elem != null)
                SteelElementProperties.GetSteelElementProperties(elem).UniqueID = uid;
        }

        public string GetExtHandle(Guid uid)
        {
            return ExtUidDictionary.GetHandle(uid);
        }

        public string GetExtHandle(ElementId rvtId)
        {
            return GetExtHandle(GetExtUniqueId(rvtId));
        }

        public ElementId GetRevitId(Guid uid)
        {
            ElementId id;
            return _rvtIds.TryGetValue(uid, out id) && _doc.GetElement(id) != null ? id : ElementId.InvalidElementId;
        }

        public ElementId GetRevitId(string handle)
        {
            return GetRevitId(GetExtUniqueId(handle));
        }

        public Guid GetExtUniqueId(ElementId rvtId)
        {
            return _rvtIds.FirstOrDefault(kv => kv.Value == rvtId).Key;
        }

        /// <summary>
        /// The linked elements that are still in the document.
        /// </summary>
        internal IEnumerable<ElementId> GetLinkedElementIds()
        {
            return _rvtIds.Values.Where(id => _doc.GetElement(id) != null).ToList();
        }

        public Guid GetExtUniqueId(string handle)
        {
            return ExtUidDictionary.GetUid(handle);
        }
    }
}
