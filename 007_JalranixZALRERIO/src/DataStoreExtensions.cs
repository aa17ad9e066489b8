using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;
using System.IO.Compression;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.ProjectData;

namespace Jalranix.ZALRERIO
{
    /// <summary>
    ///     This class contains the methods for storing data in Revit element using
    ///     the ExtensibleStorage (http://www.revitapidocs.com/2014/c24042d4-51da-f452-c824-9101c766f2bc.htm) API.
    ///
    ///     Any data stored in a Revit element will be serialized using the DataContractSerializer.
    /// </summary>
    public static class DataStoreExtensions
    {
        #region Cache

        #region Attributes

        /// <summary>
        ///     Tuple containing Element ID and the GUID for the data to speed up look-ups.
        /// </summary>
        static readonly Dictionary<Document, Dictionary<Tuple<ElementId, Guid>, ItBase>> m_cache =
            new Dictionary<Document, Dictionary<Tuple<ElementId, Guid>, ItBase>>(RvtComparer.DocumentEqualityComparer);

        #endregion

        #region Properties

        private const int VERSION = 4; ////the version number

        #endregion


        #endregion

        #region Attributes
        private const string VERSIONFIELD = "VersionNumber";
        private const string DATAFIELD = "TheData";
        private const string ZIPFIELD = "IsZipped";
        #endregion

        #region Properties
        public static int actualVersion => VERSION;
        #endregion

        #region Methods
        #region Save

        /// <summary>
        ///     Method to save data in an element.
        /// </summary>
        /// <param name="element"> The element the data should be stored in. </param>
        /// <param name="data"> The data object that should be serialized and stored. </param>
        /// <param name="guid"> Optional GUID to override the GUID of the datatype. </param>
        /// <param name="zip"> Whether to zip the data or not. </param>
        public static void save(this Element element, ItBase data, Guid? guid = null, bool zip = true)
        {
            if (element.isNull() || data.isNull())
            {
                return;
            }

            // Ensure the GUID of the data.
            if (!guid.HasValue)
            {
                guid = getGuidFromClass(data.GetType());
            }

            // UGLY hack to allow saving project roles only in all roles.
            // If this method is ever called with any object other than a project role some other condition
            // must be set to be safe.
            if (element is ProjectInfo && guid == ItProjectData.guid)
            {
                ItProjectData.Instance(element.Document); // Call shared parameter synch function
                return;
            }

            #region Schema

            // Get the Schema to store our data.
            Schema schema = getSchemaSingleObject(guid.Value, true);

            #endregion

            // Old version 3 data for this GUID is removed before the new entity is written, so a
            // later load finds only the current format on this element.
            updateOldEntity(element, guid);

            #region Serialization

            // Serialize our data.
            string datastring = saveToString(data, ref zip);

            // Write text string
            SetEntity(element, zip, datastring, schema);

            //Add to cache
            putIntoCache(element, guid.Value, data);
            #endregion
        }

        #endregion

        #region Load

        /// <summary>
        ///     Method to load data from an element.
        /// </summary>
        /// <param name="element"> The element we want to load the data from. </param>
        /// <param name="guid"> Optional GUID to override the GUID of the datatype. </param>
        /// <param name="ignoreCache"> If true the cache will be ignored for this load. </param>
        public static T load<T>(this Element element, Guid? guid = null, bool ignoreCache = false)
            where T : ItBase, IExtensibleDataObject, new()
        {
            if (element.isNull())
            {
                return null;
            }

            if (!guid.HasValue)
            {
                // If no GUID was given try to get the GUID of the type we want to load.
                guid = getGuidFromClass(typeof(T));
            }

            if (guid == Guid.Empty)
            {
                return null;
            }

            // Project data on the project info element is always served by ItProjectData,
            // bypassing the cache and the stored entity.
            if (element is ProjectInfo && (Guid) guid == ItProjectData.guid)
            {
                return ItProjectData.Instance(element.Document) as T;
            }

            // Try to find stored data from our cache.
            if (!ignoreCache)
            {
                T fromCache = getFromCache<T>(element, guid.Value);
                if (fromCache != null)
                {
                    return fromCache;
                }
            }

            // Try to find our schema.
            Schema schema = getSchemaSingleObject(guid.Value, false);
            // With no current schema registered in the session, the element may still carry
            // version 3 data, so that is tried as a fallback.
            if (schema == null)
            {
                return tryLoadOldObject<T>(element, guid);
            }

            // Try to get the entity with our schema from our element.
            bool zip;
            string data = getDataFromElement(element, schema, out zip);
            // A null string means the element has no valid entity for this schema; version 3 data
            // is tried next.
            if (data == null)
            {
                return tryLoadOldObject<T>(element, guid);
            }

            // Try to build our data object from the serialized string.
            IExtensibleDataObject o = loadFromString(data, zip);
            // A stored object of another type yields null here and is not cached.
            T loadedObject = o as T;
            if (loadedObject != null)
            {
                // Add to cache.
                putIntoCache(element, guid.Value, loadedObject);
            }

            // Return our data object.
            return loadedObject;
        }

        #endregion

        #region Other
        public static void deleteData(this Element element, Guid guid)
        {
            CheckHelper.notNull(element);
            Schema existingSchema = Schema.Lookup(guid);
            if (existingSchema != null)
            {
                element.DeleteEntity(existingSchema);
            }
        }
        #endregion

        #endregion

        #region Cache Methods
        
        #region Test
        public static int loads = 0;
        public static int hits = 0;
        #endregion


        /// <summary>
        ///     Try to get the data from the cache stored for this Revit element and GUID.
        /// </summary>
        /// <typeparam name="T">The type the data should have.</typeparam>
        /// <param name="element">The Revit element.</param>
        /// <param name="guid">The GUID to look for.</param>
        /// <returns>Returns null if no data was found.</returns>
        static T getFromCache<T>(Element element, Guid guid) where T : ItBase, IExtensibleDataObject, new()
        {
            // The counters loads and hits are incremented on every lookup and reset with the
            // document cache.
            loads++;
            if (element.isInvalid()) return null;
            if (guid.Equals(Guid.Empty)) return null;
            Document doc = element.Document;
            if (!doc.IsValidObject) return null;
            Dictionary<Tuple<ElementId, Guid>, ItBase> docCache;
            // No entry is created on a miss; only putIntoCache adds a document dictionary.
            if (!m_cache.TryGetValue(doc, out docCache))
                return null;
            ItBase data;
            Tuple<ElementId, Guid> tuple = new Tuple<ElementId, Guid>(element.Id, guid);
            if (docCache.TryGetValue(tuple, out data))
            {
                hits++;
                // A cached object of a different type returns null rather than throwing.
                return data as T;
            }

            return null;
        }

        /// <summary>
        ///     Put some data in the cache for later lookups.
        /// </summary>
        /// <param name="element"> Store the data for this Revit element.</param>
        /// <param name="guid"> Store the data for this GUID.</param>
        /// <param name="data">The data which will be stored.</param>
        static void putIntoCache(Element element, Guid guid, ItBase data)
        {
            if (element.isInvalid()) return;
            if (guid.Equals(Guid.Empty)) return;

            Document doc = element.Document;

            Dictionary<Tuple<ElementId, Guid>, ItBase> docCache;
            if (!m_cache.TryGetValue(doc, out docCache))
            {
                // Each document gets its own dictionary with a custom comparer, because tuple keys
                // are compared by ElementId value and GUID rather than by reference.
                docCache = new Dictionary<Tuple<ElementId, Guid>, ItBase>(ItComparerFactory.getEqualComparer<Tuple<ElementId, Guid>>(
                                (Tuple<ElementId, Guid> t1, Tuple<ElementId, Guid> t2) =>
                                {
                                    return t1.Item1 == t2.Item1 && t1.Item2.Equals(t2.Item2);
                                },
                                (Tuple<ElementId, Guid> tuple) =>
                                {
                                    // The hash multiplies the element id value by 33 (shift by 5
                                    // plus itself) and XORs the GUID hash, e.g. id 10 gives 330 ^
                                    // guidHash. Equality must stay consistent with this: same id
                                    // and same GUID.
                                    return ((int)tuple.Item1.Value << 5) + (int)tuple.Item1.Value ^ tuple.Item2.GetHashCode();
                                }));
                m_cache[doc] = docCache;
            }
            Tuple<ElementId, Guid> tuple = new Tuple<ElementId, Guid>(element.Id, guid);
            docCache[tuple] = data;
        }

        /// <summary>
        ///     Reset cache for the given document.
        /// </summary>
        /// <param name="doc">The document to reset the cache for.</param>
        public static void resetCache(Document doc)
        {
            // The document must still be valid before it is used as a dictionary key with the
            // document comparer.
            if (!doc.IsValidObject) return;
            m_cache.Remove(doc);
            hits = 0;
            loads = 0;
        }
        
        #endregion

        #region Schema Methods

        static void SetEntity(Element element, bool zip, string datastring, Schema schema)
        {
            // Create our entity.
            Entity entity = new Entity(schema);
            Field versionField = schema.GetField(VERSIONFIELD);
            Field dataField = schema.GetField(DATAFIELD);
            Field zipField = schema.GetField(ZIPFIELD);

            entity.Set<int>(versionField, VERSION);
            entity.Set<string>(dataField, datastring);
            entity.Set<bool>(zipField, zip);

            // Store it.
            element.SetEntity(entity);
        }

        #region Update

        static void updateOldEntity(Element element, Guid? guid)
        {
            removeOldEntity_v3(element, guid);
        }

        #endregion


        #region Guid

        /// <summary>
        /// Looks for a public static field named guid declared on the type itself, walking up
        /// the base types until a non-empty GUID is found. Returns Guid.Empty when no type in the
        /// chain declares one.
        /// </summary>
        static Guid getGuidFromClass(Type type)
        {
            if (type == null)
            {
                return Guid.Empty;
            }

            FieldInfo guidField = type.GetField("guid", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            Guid guid = Guid.Empty;
            if (guidField != null)
            {
                guid = (Guid)guidField.GetValue(null);
            }

            if (guid == Guid.Empty)
            {
                Type baseType = type.BaseType;
                guid = getGuidFromClass(baseType);
            }

            return guid;
        }

        /// <summary>
        /// Maps each current schema GUID to the version 3 schema GUID that held the same data, used
        /// both to read old data and to delete it on save.
        /// </summary>
        static Dictionary<Guid, Guid> mapV4ToV3Guids =
            new Dictionary<Guid, Guid>
            {
                { new Guid("FAE93AA9-468B-4F85-9617-B4573D84C954"), new Guid("83F4BFCF-373B-4C70-B830-31CA625FA8D0") },
                { new Guid("0FD0EE7E-AC32-4A51-B950-62DB5EEB7BB6"), new Guid("8F0262A1-4857-4A02-B3E4-F146E3284E19") },
                { new Guid("00D7F780-B1EA-4CB2-A970-7A1F2FD6A30B"), new Guid("33166ADB-8F1F-4E50-B713-57CB3F2A536C") },
                { new Guid("F4C29204-8690-4B24-9AF3-25C2E22F4701"), new Guid("5E9DE7F8-0558-41F9-8830-1CAE46EA72E1") },
                { new Guid("6DF788B1-26E7-43B8-A02B-1409C75F28E2"), new Guid("BF1EA47B-FE11-455E-BEA9-DB0870C93230") },
                { new Guid("A257262E-641F-4F49-9BC3-260C5412A69B"), new Guid("B69A5F45-B5C2-4795-BE0E-CE9FB318EEF4") },
            };

        #endregion

        #region Schema

        /// <summary>
        /// Schemas are found among all schemas loaded in the session by GUID. Without create, null
        /// means no schema with this GUID exists yet.
        /// </summary>
        static Schema getSchemaSingleObject(Guid guid, bool create = false)
        {
            // The schema name carries the version number, so schemas created by this version are
            // named with 4.
            string name = "InternalSchema_Data_Version_" + VERSION.ToString();
            Schema schema = Schema.ListSchemas().FirstOrDefault(temp => temp.GUID == guid);
            if (create)
            {
                schema = schema ?? createSingleObjectSchema(guid, name);
            }
            return schema;
        }

        static Schema createSingleObjectSchema(Guid guid, string name)
        {
            SchemaBuilder schemaBuilder = getSchemaBuilder(guid, name);
            schemaBuilder.SetDocumentation("IDATSingleObject");
            return schemaBuilder.Finish();
        }

        static SchemaBuilder getSchemaBuilder(Guid guid, string name)
        {
            // Config and project data schemas can only be written by the vendor; all other schemas
            // can be written by anyone, and every schema can be read by anyone.
            bool vendorWriteOnly = guid == ItConfigData.guid || guid == ItProjectData.guid;
            AccessLevel writeLevel = vendorWriteOnly ? AccessLevel.Vendor : AccessLevel.Public;
            SchemaBuilder schemaBuilder = new SchemaBuilder(guid);
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            schemaBuilder.SetWriteAccessLevel(writeLevel);
            schemaBuilder.SetVendorId("ZALRERIO");
            schemaBuilder.SetSchemaName(name);

            schemaBuilder.AddSimpleField(VERSIONFIELD, typeof(int))?.SetDocumentation("The version number of the schema of the stored data.");

            schemaBuilder.AddSimpleField(DATAFIELD, typeof(string))?.SetDocumentation("The data as XML serialized, possibly zipped and base64 coded string.");

            schemaBuilder.AddSimpleField(ZIPFIELD, typeof(bool))?.SetDocumentation("Whether or not the stored data has been zipped.");

            return schemaBuilder;
        }

        #endregion

        #region Element

        static string getDataFromElement(Element element, Schema schema, out bool zip)
        {
            zip = false;
            string data = null;
            Entity entity = element.GetEntity(schema);
            // When the element has no entity for this schema, data stays null and zip stays false.
            if (entity.IsValid())
            {
                Field dataField = schema.GetField(DATAFIELD);
                Field zipField = schema.GetField(ZIPFIELD);

                // Get XML string.
                data = entity.Get<string>(dataField);

                // Is the data zipped?
                zip = entity.Get<bool>(zipField);
            }

            return data;
        }

        #endregion

        #region Load OldData

        static T tryLoadOldObject<T>(Element element, Guid? guid) where T : ItBase, new()
        {
            T data3 = tryLoadOldObject_v3<T>(element, guid);

            if (data3 != null)
            {
                putIntoCache(element, guid.Value, data3);
                return data3;
            }

            return null;
        }

        /// <summary>
        ///     Give data a chance to be loaded from old data (Version 3 schemas).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="element"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        static T tryLoadOldObject_v3<T>(Element element, Guid? guid) where T : ItBase, new()
        {
            if (element == null)
            {
                return null;
            }

            if (!guid.HasValue)
            {
                return null;
            }

            // Only GUIDs listed in the version map have any version 3 data to look for.
            if (!mapV4ToV3Guids.TryGetValue(guid.Value, out Guid oldGuid))
            {
                return null;
            }

            Schema oldSchema = Schema.Lookup(oldGuid);
            if (oldSchema == null)
            {
                return null;
            }

            Entity oldEntity = element.GetEntity(oldSchema);
            if (oldEntity == null || !oldEntity.IsValid())
            {
                return null;
            }

            string data = getDataFromElement(element, oldSchema, out bool zip);
            if (data == null)
            {
                return null;
            }

            IExtensibleDataObject o = loadFromString(data, zip);
            return o as T;
        }

        #endregion

        #region Remove OldData

        /// <summary>
        ///     Remove schema and data in old objects.
        ///
        ///     This is called each time an element is saved, for the old schema (version 3) GUID mapped to the saved data's GUID.
        /// </summary>
        /// <param name="element"></param>
        static void removeOldEntity_v3(Element element, Guid? guid)
        {
            if (element == null)
            {
                return;
            }

            if (!guid.HasValue)
            {
                return;
            }

            if (!mapV4ToV3Guids.TryGetValue(guid.Value, out Guid oldGuid))
            {
                return;
            }

            Schema oldSchema = Schema.Lookup(oldGuid);
            if (oldSchema == null)
            {
                return;
            }

            // The old entity is only deleted when this add-in is allowed to write to the old
            // schema; otherwise it is left in place.
            if (oldSchema.WriteAccessGranted())
            {
                element.DeleteEntity(oldSchema);
            }
        }

        #endregion

        #endregion

        #region String

        public static string saveToString(this IExtensibleDataObject data, ref bool zip)
        {
            CheckHelper.notNull(data);

            MemoryStream memStream = new MemoryStream();
            // The gzip stream leaves the memory stream open when closed, so its compressed bytes
            // can still be read afterwards.
            GZipStream gzip = new GZipStream(memStream, CompressionMode.Compress, false);
            // The serializer writes the declared type IExtensibleDataObject, and the resolver maps
            // concrete types to names so they can be read back the same way.
            DataContractSerializer serializer = new DataContractSerializer(typeof(IExtensibleDataObject),
                null,
                int.MaxValue,
                false,
                false,
                null,
                new ItDataContractResolver());

            // Write object to memory stream or zip stream.
            serializer.WriteObject(zip ? (Stream)gzip : memStream, data);
            // Closing the gzip stream flushes the remaining compressed bytes into the memory
            // stream before it is read.
            if (zip)
            {
                gzip.Close();
            }

            // Extract XML string.
            return getStringFromStream(memStream, zip);
        }

        public static IExtensibleDataObject loadFromString(String data, bool zip)
        {
            // Null, empty or whitespace data gives null without touching the serializer.
            if (string.IsNullOrWhiteSpace(data))
            {
                return null;
            }
            DataContractSerializer serializer = new DataContractSerializer(typeof(IExtensibleDataObject),
                null,
                int.MaxValue,
                false,
                false,
                null,
                new ItDataContractResolver());
            object o = readObject(data, zip, serializer);
            return o as IExtensibleDataObject;
        }

        /// <summary>
        /// Any exception while decoding or deserializing is swallowed, and the caller receives
        /// null.
        /// </summary>
        static object readObject(string data, bool zip, DataContractSerializer serializer)
        {
            try
            {
                if (zip)
                {
                    // Zipped data is Base64 text holding gzip bytes, so it is decoded and
                    // decompressed before being read.
                    using (Stream ms = getStreamFromZipString(data))
                    {
                        return serializer.ReadObject(ms);
                    }
                }

                using (XmlTextReader reader = getReaderFromString(data))
                {
                    return serializer.ReadObject(reader);
                }
            }
            catch (Exception e)
            {
                e.unused();
            }

            return null;
        }

        static Stream getStreamFromZipString(string data)
        {
            byte[] bytes = Convert.FromBase64String(data);
            MemoryStream ms = new MemoryStream(bytes);
            return new GZipStream(ms, CompressionMode.Decompress);
        }

        static XmlTextReader getReaderFromString(string data)
        {
            StringReader textReader = new StringReader(data);
            XmlTextReader reader = new XmlTextReader(textReader);
            // DTDs are prohibited and no resolver is set, so the XML cannot pull in external
            // content.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.XmlResolver = null;
            return reader;
        }

        static string getStringFromStream(MemoryStream stream, bool zip)
        {
            return zip ? getStringFromZipStream(stream) : getStringFromMemoryStream(stream);
        }

        static string getStringFromMemoryStream(MemoryStream stream)
        {
            // The stream is rewound because serialization leaves its position at the end.
            stream.Position = 0;
            StreamReader st = new StreamReader(stream);
            return st.ReadToEnd();
        }

        static string getStringFromZipStream(MemoryStream stream)
        {
            // Compressed bytes are not valid text, so they are stored as Base64.
            return Convert.ToBase64String(stream.ToArray());
        }

        #endregion

        #region Extension Data

        /// <summary>
        /// Reflection lookups are cached in statics after first success and reused for every later
        /// call.
        /// </summary>
        static PropertyInfo membersInfo = null;
        static PropertyInfo extName = null;
        static PropertyInfo extValue = null;
        static PropertyInfo extValueValue = null;
        static MethodInfo removeAt = null;

        /// <summary>
        ///     Extract custom data from {ExtensionDataObject} data member.
        /// 
        ///     You have to decorate the containing type with the DataContract attribute.
        ///     Name your data member with the [DataMember] attribute.
        ///     Put the rest in {ExtensionDataObject}.
        /// </summary>
        /// <param name="extData">The peak in the box marked {ExtensionDataObject} (not really, but you get the point).</param>
        /// <param name="name">Your custom key for looking up custom data you put into the {ExtensionDataObject} if you have to parse it out.</param>
        /// <returns>The custom data you put into {ExtensionDataObject} in the first place. Hopefully.</returns>
        public static T getData<T>(this ExtensionDataObject extData, string name, bool delete = false)
        {
            if (membersInfo == null)
            {
                membersInfo = typeof(ExtensionDataObject).GetProperty("Members",
                    BindingFlags.NonPublic | BindingFlags.Instance);
                if (membersInfo == null)
                {
                    return default(T);
                }
            }

            object value = membersInfo.GetValue(extData,
                BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new object[0], null);
            if (value == null)
            {
                return default(T);
            }

            IEnumerable ies = value as IEnumerable;
            // The index counts every non-null member before the match, and is the position passed
            // to RemoveAt.
            int extensionDataIndex = 0;
            foreach (object member in ies)
            {
                if (member == null)
                {
                    continue;
                }
                Type type = member.GetType();

                if (extName == null)
                {
                    extName = type.GetProperty("Name", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                    if (extName == null)
                    {
                        continue;
                    }
                }
                string n = extName.GetValue(member,
                    BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new object[0],
                    null) as string;

                if (n == name)
                {
                    if (extValue == null)
                    {
                        extValue = type.GetProperty("Value",
                            BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                        if (extValue == null)
                        {
                            continue;
                        }
                    }
                    object valueType = extValue.GetValue(member,
                        BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new object[0], null);
                    if (valueType == null)
                    {
                        continue;
                    }

                    if (extValueValue == null)
                    {
                        extValueValue = valueType.GetType().GetProperty("Value",
                            BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                        if (extValueValue == null)
                        {
                            continue;
                        }
                    }
                    object arrayVal = extValueValue.GetValue(valueType,
                        BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new object[0], null);
                    if (arrayVal == null)
                    {
                        return default(T);
                    }

                    try
                    {
                        // A value of the wrong type throws here and is turned into a default
                        // return.
                        T actualData = (T)arrayVal;

                        if (delete)
                        {
                            if (removeAt == null)
                            {
                                removeAt = value.GetType().GetMethod("RemoveAt",
                                    BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                            }
                            if (removeAt != null)
                            {
                                removeAt.Invoke(value, new object[] { extensionDataIndex });
                            }
                        }
                        return actualData;
                    }
                    catch (Exception e)
                    {
                        e.unused();
                    }
                    return default(T);
                }
                extensionDataIndex++;
            }

            return default(T);
        }

        #endregion
    }
}
