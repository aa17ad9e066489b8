// Stand-in for the host's SteelElementProperties.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Steel
{
    public class SteelElementProperties : System.IDisposable
    {
        private static readonly Dictionary<Element, SteelElementProperties> s_properties = new Dictionary<Element, SteelElementProperties>();
        private static readonly Dictionary<(Document, string), ElementId> s_materials = new Dictionary<(Document, string), ElementId>();

        private SteelElementProperties() { UniqueID = Guid.NewGuid(); }

        /// <summary>The steel data of an element, made the first time it is asked for.</summary>
        public static SteelElementProperties GetSteelElementProperties(Element element)
        {
            if (!s_properties.TryGetValue(element, out var p)) s_properties[element] = p = new SteelElementProperties();
            return p;
        }

        public Guid UniqueID { get; set; }

        /// <summary>After a paste: a GUID of a copied steel object becomes the GUID of its pasted copy.</summary>
        public void UpdateExternalUniqueIdsAfterPaste(Dictionary<Guid, Guid> copyToPasted)
        {
            if (copyToPasted.TryGetValue(UniqueID, out Guid pasted)) UniqueID = pasted;
        }

        public static void RegisterMaterial(Document document, ElementId materialId, string uniqueId) => s_materials[(document, uniqueId)] = materialId;

        public static ElementId GetRevitMaterialId(Document document, string uniqueId) =>
            s_materials.TryGetValue((document, uniqueId), out ElementId id) ? id : ElementId.InvalidElementId;

        public void Dispose() { }
    }
}
