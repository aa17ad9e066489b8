/*
 * Builds the property database for a document and its links, with every entity keyed by a
 * unique-id string. ConstructPropertyDB opens a transaction, exports the host document, then
 * exports each link instance while m_RevitLinkInstance is set, and commits at the end.
 * FindEntityId returns 0 for an absent key, and every lookup here treats 0 as "not exported". Each
 * value is stored by first obtaining an attribute (name, category, data type code, display name,
 * flags) from AddAttribute and then attaching the value to an entity. Element flags are gathered
 * in a side table during export and written later by ExportElementsFlags. SaveProperties writes
 * the tables to dbPath and keeps the file list for AddPropertyResourcesToPackage.
 */
namespace RVT2LMV
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Autodesk.Revit.DB;
    using RevitExtractor.Data.PropertyDatabase;
    using RVT2LMV.RvtExtractorUtils;
    using autodesk.cloudplatform.package;
    using pdb;
    using std;

    /// <summary>
    /// The property database of a model and its links: one entity per element (ids prefixed by their
    /// link instance), with its name, category, parameters, parent and the views it shows in.
    /// </summary>
    public partial class DbManager
    {
        /// <summary>
        /// Data type codes passed to AddAttribute; they tell the database how to store the value.
        /// ExportParameterValue picks one from the parameter's storage type.
        /// </summary>
        private const int StringType = 20;
        private const int DoubleType = 3;
        private const int IntegerType = 2;
        private const int DbKeyType = 11;

        /// <summary>
        /// Starts empty and is replaced by the list Save returns. AddPropertyResourcesToPackage
        /// saves first, so it always adds the current files.
        /// </summary>
        private List<string> m_savedFiles = new List<string>();

        /// <param name="dbPath">The folder the database tables are saved into.</param>
        public unsafe DbManager(Document doc, string rvtPath, string dbPath, string indexJsonPath, bool exportInstanceofAttr, bool extendedProperties)
        {
            // Only the document is checked for null; the paths and flags are kept as given.
            m_doc = doc ?? throw new ArgumentNullException(nameof(doc));
            m_rvtPath = rvtPath;
            m_dbPath = dbPath;
            m_indexJsonPath = indexJsonPath;
            m_exportInstanceofAttr = exportInstanceofAttr;
            m_extendedProperties = extendedProperties;
            m_reInst = REUtils.Instance();
            m_paramDefManager = new ParamDefManager();
            m_pDB = PropertyDatabase.Create();
            m_linkedDocMap = LinkedDocTable.Create();
            m_elementFlagMap = ElementFlagTable.Create();
            m_childParentMap = new Dictionary<ElementId, ElementId>();
            // Link instances are read once here, so ConstructPropertyDB exports only the links
            // present at construction.
            m_linkedDocs = m_reInst.GetLinkInstances(doc);
            m_linkedDocInfo = new List<ModelInformation>();
        }

        /// <summary>
        /// Frees native objects made by Create calls, such as the temporary view id block in
        /// OnExportViewableIdToDb.
        /// </summary>
        private static unsafe void delete<T>(T* p) where T : unmanaged => Native.Delete(p);

        /// <summary>
        /// A null key short-circuits to 0, the same value an unknown key gives, so callers need
        /// only one "not found" test.
        /// </summary>
        public virtual unsafe long FindEntityId(string key) => key == null ? 0 : m_pDB->FindEntity(key);

        bool IsPropertiesAlreadyAdded(string uniqueId) => FindEntityId(uniqueId) != 0;

        /// <summary>
        /// Exports the host document, then each loaded link through its instance.
        /// </summary>
        public virtual unsafe void ConstructPropertyDB()
        {
            BeginTransaction();
            ExportDataFromDoc(m_doc);
            foreach (var link in m_linkedDocs)
            {
                var linkDoc = link.GetLinkDocument();
                m_RevitLinkInstance = link;
                // The link's path is mapped to the entity of its link instance element. That
                // entity exists only because ExportDataFromDoc(m_doc) ran before this loop; run
                // the loop first and every lookup yields 0.
                m_linkedDocMap->Set(linkDoc.PathName, FindEntityId(link.UniqueId));
                var info = new ModelInformation { ModelName = Path.GetFileName(linkDoc.PathName) };
                // The size is read only when the file exists on disk; otherwise ModelSize stays 0.
                if (File.Exists(linkDoc.PathName))
                    info.ModelSize = REUtils.FileSizeInMBUnit(linkDoc.PathName);
                m_linkedDocInfo.Add(info);
                ExportLinkedModelData(linkDoc);
                // Cleared after each link so that the element overload of ExportLinkedModelData
                // does nothing outside a link export.
                m_RevitLinkInstance = null;
            }
            CommitTransaction();
        }

        public virtual unsafe void SaveProperties(bool doNotZip)
        {
            m_savedFiles = m_pDB->Save(m_dbPath);
        }

        /// <summary>
        /// Saves the tables as they are now and adds them to the package.
        /// </summary>
        public virtual unsafe void AddPropertyResourcesToPackage(Package* package)
        {
            // Saving first means the package receives the tables as they stand at this call, not
            // at an earlier save.
            SaveProperties(false);
            foreach (var file in m_savedFiles)
                package->AddResource(file);
        }

        public virtual unsafe void AddViewableToElement(NativeMemoryBlock* viewId, long elemEntId)
        {
            // Each call adds one "viewable_in" value, so an element shown in several views
            // collects one view id per call.
            m_pDB->AddValue(elemEntId, m_pDB->AddAttribute("viewable_in", "__viewable_in__", StringType, "viewable_in", 0), viewId->ToString());
        }

        public virtual unsafe void OnExportViewableIdToDb(string elemUniqueId, string viewUniqueId)
        {
            var entId = FindEntityId(elemUniqueId);
            // Elements that never got an entity are ignored, so view ids attach only to exported
            // elements.
            if (entId == 0)
                return;
            var view = NativeMemoryBlock.Create(viewUniqueId);
            AddViewableToElement(view, entId);
            // The native block is needed only for the AddViewableToElement call and is freed right
            // after it.
            delete(view);
        }

        /// <summary>
        /// The root entity of the document, named after its title.
        /// </summary>
        private unsafe void ExportExtraMetadata(Document doc)
        {
            // The root key is "doc_" plus the title; a document titled "Tower" gives "doc_Tower".
            m_rootEntId = m_pDB->AddEntity("doc_" + doc.Title);
            m_pDB->AddValue(m_rootEntId, m_pDB->AddAttribute("name", "__name__", StringType, "name", 0), doc.Title);
            // The path is written only when the document has one, so an unsaved document gets a
            // name alone.
            if (!string.IsNullOrEmpty(doc.PathName))
                m_pDB->AddValue(m_rootEntId, m_pDB->AddAttribute("Path", "__document__", StringType, "Path", 0), doc.PathName);
        }

        /// <summary>
        /// Maps each nested family instance to the instance it is nested in.
        /// </summary>
        private void CacheNestedFamilyRelationship(Document doc)
        {
            // Rebuilt on each call, so parents cached from an earlier document do not carry over.
            m_childParentMap = new Dictionary<ElementId, ElementId>();
            foreach (var fi in new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>())
            {
                // Only instances with a SuperComponent are mapped; top-level instances get no
                // entry.
                if (fi.SuperComponent is Element parent)
                    m_childParentMap[fi.Id] = parent.Id;
            }
        }

        private unsafe void AddElementToDB(Document doc, Element elem, long parentEntityId, bool isLinkPrototypeDocument)
        {
            // The key depends on isLinkPrototypeDocument, and the instanceof link below uses the
            // same calculation for the type so both sides agree on its key.
            var uid = CalculateElementUqniueIdInPropertyDatabase(elem, isLinkPrototypeDocument);
            var entId = m_pDB->AddEntity(uid);
            bool isType = elem is ElementType;
            // Types and instances are counted separately.
            if (isType)
                m_counterElementType++;
            else
                m_counterElement++;

            m_pDB->AddValue(entId, m_pDB->AddAttribute("name", "__name__", StringType, "name", 0), elem.Name);
            if (elem.Category != null)
                m_pDB->AddValue(entId, m_pDB->AddAttribute("Category", "__category__", StringType, "Category", 0), elem.Category.Name);
            // A parent of 0 means none, matching FindEntityId's "not found".
            if (parentEntityId != 0)
                m_pDB->AddValue(entId, m_pDB->AddAttribute("parent", "__parent__", DbKeyType, "parent", 0), parentEntityId);
            // Only instances get an instanceof link, and only when that option is on and the type
            // element exists in the document.
            if (m_exportInstanceofAttr && !isType && doc.GetElement(elem.GetTypeId()) is Element type)
                m_pDB->AddValue(entId, m_pDB->AddAttribute("instanceof_objid", "__instanceof__", DbKeyType, "instanceof_objid", 0), m_pDB->AddEntity(CalculateElementUqniueIdInPropertyDatabase(type, isLinkPrototypeDocument)));

            // Parameters keep the element's ordered sequence, each paired with the flags
            // GetParameterFlags gives it.
            var parameters = elem.GetOrderedParameters().Select(p => new KeyValuePair<Parameter, int>(p, GetParameterFlags(p))).ToList();
            ExportProperties(entId, elem.GetType().Name, parameters);
            // Records 1 for a type and 0 otherwise under the element's key; ExportElementsFlags
            // writes these as values later.
            m_elementFlagMap->Set(uid, isType ? 1 : 0);
        }

        private unsafe void ExportParameterValue(long entId, Parameter param, DefinitionProxy proxy, string typeName, int flags)
        {
            var name = GetEnglishName(param.Id, proxy);
            // Parameters with no English name or no value are dropped and are not counted.
            if (string.IsNullOrEmpty(name) || !param.HasValue)
                return;
            object value;
            int dataType;
            switch (param.StorageType)
            {
                case StorageType.Double: value = param.AsDouble(); dataType = DoubleType; break;
                case StorageType.Integer: value = param.AsInteger(); dataType = IntegerType; break;
                case StorageType.String: value = param.AsString(); dataType = StringType; break;
                // An element id parameter is stored as text: its display string if it has one,
                // otherwise the raw id, so id 12345 with no display string becomes "12345".
                case StorageType.ElementId: value = param.AsValueString() ?? param.AsElementId().Value.ToString(); dataType = StringType; break;
                // Any other storage type (such as None) is skipped without counting.
                default: return;
            }
            // The attribute is keyed by the English name and group and shown under the localized
            // name, carrying the parameter's flags.
            var attr = m_pDB->AddAttribute(name, GetGroupName(param.Id, proxy), dataType, GetLocalizedName(param.Id, proxy), flags);
            m_pDB->AddValue(entId, attr, value);
            // Counts only the values actually written.
            m_counterParameter++;
        }

        /// <summary>
        /// Writes the flags gathered per element (1 for a type) as its "__flags__" value.
        /// </summary>
        private unsafe void ExportElementsFlags()
        {
            // One attribute serves all rows.
            var attr = m_pDB->AddAttribute("flags", "__flags__", IntegerType, "flags", 0);
            foreach (var row in m_elementFlagMap->Rows)
            {
                var entId = FindEntityId(row.Key);
                // Flag rows whose key has no entity are skipped.
                if (entId != 0)
                    m_pDB->AddValue(entId, attr, row.Value);
            }
        }

        /// <summary>
        /// Links the host element's entity and a sub entity both ways, under the given descriptions.
        /// </summary>
        private unsafe void AddCrossLink(Document doc, ElementId hostId, long subEntityId, string childDescr, string parentDescr)
        {
            var hostEntId = FindEntityId(GetElementUniqueId(doc.GetElement(hostId)));
            // When the host was not exported, neither link is written and the relationship counter
            // is unchanged.
            if (hostEntId == 0)
                return;
            // The two values form a pair: a child reference on the host and a parent reference
            // back on the sub entity, so either end can find the other.
            m_pDB->AddValue(hostEntId, m_pDB->AddAttribute(childDescr, "__child__", DbKeyType, childDescr, 0), subEntityId);
            m_pDB->AddValue(subEntityId, m_pDB->AddAttribute(parentDescr, "__parent__", DbKeyType, parentDescr, 0), hostEntId);
            m_counterRelationship++;
        }

        /// <summary>
        /// Exports an element of a linked document under the current link instance.
        /// </summary>
        private void ExportLinkedModelData(Document linkDocument, Element elem)
        {
            // Only runs inside ConstructPropertyDB's link loop, where the current link instance is
            // set.
            if (m_RevitLinkInstance == null)
                return;
            AddElementToDB(linkDocument, elem, false);
        }
    }
}
