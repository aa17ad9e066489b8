using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Extensions;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// This class parses, manages, and provides methods to access and edit the index.json file.
    /// </summary>
    public class IndexJson
    {
        /// <summary>
        /// Every getter below reads the parsed token tree fresh on each call; nothing except
        /// XrefMap is cached.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Lazy, so the xref map is built once, on first use.
        /// </summary>
        private readonly Lazy<Dictionary<string, string>> m_xrefMap;
        private JToken Index { get; }

        /// <summary>
        /// The Xrefs found in the document, or an empty Dictionary if no Xref was found.
        /// </summary>
        public Dictionary<string, string> XrefMap => m_xrefMap.Value;

        /// <summary>
        /// Indicates if a valid, valued Xref is defined.
        /// </summary>
        public bool DefinedXref => Index.SelectToken("metadata.parameters.derivative_type.xref") != null;

        /// <summary>
        /// Indicates if a valid, valued Xref with suppressedvalue set to true is defined.
        /// </summary>
        public bool SuppressedXref
        {
            get
            {
                var suppressedToken = Index.SelectToken("metadata.parameters.derivative_type.xref.suppressed");
                // Value<bool> throws when the token is present but cannot convert to bool, which
                // applies to every flag read below.
                return (suppressedToken != null) ? suppressedToken.Value<bool>() : false;
            }
        }

        /// <summary>
        /// Indicates to send xref information.
        /// </summary>
        public bool GenerateXref
        {
            get
            {
                // default behavior is to generate if we are generating either 2D or 3D view
                return !DefinedXref ? Has2DViewing || Has3DViewing : !SuppressedXref;
            }
        }

        /// <summary>
        /// Indicates to generate model file.
        /// </summary>
        public bool GenerateMaster3DViews
        {
            get
            {
                var generateMasterviewsToken = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.generate_master_views");
                return (generateMasterviewsToken != null) ? generateMasterviewsToken.Value<bool>() : false;
            }
        }

        /// <summary>
        /// Indicates if 2D view generation is required.
        /// </summary>
        public bool Has2DViewing => HasAllViewing || Index.SelectToken("metadata.parameters.derivative_type.2dviewing") != null;

        /// <summary>
        /// Indicates if 3D view generation is required.
        /// </summary>
        public bool Has3DViewing => HasAllViewing || Index.SelectToken("metadata.parameters.derivative_type.3dviewing") != null;

        /// <summary>
        /// Indicates to do all (2D and 3D) viewing generation.
        /// </summary>
        public bool HasAllViewing
        {
            get
            {
                var derivativeTypeToken = Index.SelectToken("metadata.parameters.derivative_type");
                // A missing derivative_type or an empty object {} both mean "generate everything",
                // so an empty request gives both 2D and 3D.
                return derivativeTypeToken == null || JToken.DeepEquals(derivativeTypeToken, new JObject());
            }
        }

        /// <summary>
        /// Indicates if AEC data is generated.
        /// </summary>
        public bool GenerateAECModelData
        {
            get
            {
                var aecModelDataToken = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.aec_model_data");
                // Unlike most flags here, AEC model data and design description default to true
                // when absent.
                return (aecModelDataToken != null) ? aecModelDataToken.Value<bool>() : true;
            }
        }

        /// <summary>
        /// Indicates if revit can generate design descriptio.
        /// </summary>
        public bool GenerateDesignDescription
        {
            get
            {
                var designDescriptionToken = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.design_description");
                return (designDescriptionToken != null) ? designDescriptionToken.Value<bool>() : true;

            }
        }

        /// <summary>
        /// Indicates if sqlite database is generated.
        /// </summary>
        public bool GeneratePropertyDB => PropertyDbStorageType != PropertyDbStorageType.None;

        /// <summary>
        /// Indicates if do fully database export.
        /// </summary>
        public bool ForceFullPropertyDbExport
        {
            get
            {
                if (PropertyDbExportToUrn)
                {
                    // The 3dviewing location takes priority over property_db; the flag only counts
                    // when the database goes to a URN.
                    var forceFullbExportToken = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.force_full_export")
                        ?? Index.SelectToken("metadata.parameters.derivative_type.property_db.force_full_export");

                    return (forceFullbExportToken != null) ? forceFullbExportToken.Value<bool>() : false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The URN of the target that stores the property db.
        /// </summary>
        public string PropertyDbStorageUrn
        {
            get
            {
                if (PropertyDbExportToUrn)
                {
                    var dbExportTo = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.db_export_to")?.Value<String>()
                        ?? Index.SelectToken("metadata.parameters.derivative_type.property_db.db_export_to")?.Value<String>();

                    return dbExportTo;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Defines where to save property database.(Sqlite, Urn or None).
        /// </summary>
        public PropertyDbStorageType PropertyDbStorageType
        {
            get
            {
                // Rules in order: an explicit db_export_to of "sqlite" or "none", in any case and
                // trimmed, wins; any other text is taken as a URN; failing that, db_export set to
                // false means None; otherwise Sqlite.
                var propertyDbExportTo = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.db_export_to")?.Value<String>()
                    ?? Index.SelectToken("metadata.parameters.derivative_type.property_db.db_export_to")?.Value<String>();

                if (propertyDbExportTo != null)
                {
                    propertyDbExportTo = propertyDbExportTo.Trim();

                    if (string.Compare(propertyDbExportTo, PropertyDbStorageType.Sqlite.ToString(), true) == 0)
                    {
                        return PropertyDbStorageType.Sqlite;
                    }
                    else if (string.Compare(propertyDbExportTo, PropertyDbStorageType.None.ToString(), true) == 0)
                    {
                        return PropertyDbStorageType.None;
                    }
                    else
                    {
                        return PropertyDbStorageType.Urn;
                    }
                }

                var exportTo = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.db_export")?.Value<bool>();
                if (exportTo.HasValue && !exportTo.Value)
                {
                    return PropertyDbStorageType.None;
                }

                return PropertyDbStorageType.Sqlite;
            }
        }

        /// <summary>
        /// The stack ns id.
        /// </summary>
        public StackNamespace StackNamespaceIdFromDbStorageUrn
        {
            get
            {
                // Throws when the database is not exported to a URN.
                if (PropertyDbStorageUrn == null)
                {
                    throw new InvalidOperationException("Invalid urn");
                }
                Check.IsTrue(PropertyDbStorageUrn.StartsWith("urn:"), "Invalid urn.");
                // For "urn:jalranix.wipqa:abc", parts[1] is "jalranix.wipqa"; a name outside the four
                // known namespaces makes the constructor throw.
                var parts = PropertyDbStorageUrn.Split(':');
                // After the "urn:" check, Split always gives at least two parts, so a missing
                // namespace shows up as an empty parts[1] rather than as null.
                if (parts.Length <= 1)
                {
                    return null;
                }

                var urnNamespaceId = parts[1];
                Check.IsNotNullOrWhitespace(urnNamespaceId, "urnNamespaceId");

                return new StackNamespace(urnNamespaceId);
            }
        }

        /// <summary>
        /// Indicates to generate local sqlite db file.
        /// </summary>
        public bool PropertyDbExportToSqlite => PropertyDbStorageType == PropertyDbStorageType.Sqlite;

        /// <summary>
        /// Indicates to upload the generated sqlite db file to Urn.
        /// </summary>
        public bool PropertyDbExportToUrn => this.PropertyDbStorageType == PropertyDbStorageType.Urn;

        /// <summary>
        /// A seed defining the geometry generating process, the value of the seed does not 
        /// matter as long as it is not identical to the seed relatedto a source file that has
        /// already been translated.
        /// </summary>
        public string Seed
        {
            get
            {
                var seedToken = Index.SelectToken("metadata.parameters.seed");
                return (seedToken != null) ? seedToken.Value<string>() : null;
            }
        }

        /// <summary>
        /// Indicates to generate extended properties to Revit sqlite .
        /// </summary>
        public bool GenerateExtendedPropertyDB
        {
            get
            {
                var extendedPropertiesToken = Index.SelectToken("metadata.parameters.derivative_type.metadata.extended_properties");
                return (extendedPropertiesToken != null) ? extendedPropertiesToken.Value<bool>() : false;
            }
        }


        /// <summary>
        /// Indicates to generate Etag for BRep compatible MEPs in the model
        /// </summary>
        public bool GenerateTopologyMetadata
        {
            get
            {
                var generateTopologyTable = Index.SelectToken("metadata.parameters.derivative_type.3dviewing.topology_metadata");
                return (generateTopologyTable != null) ? generateTopologyTable.Value<bool>() : false;
            }
        }

        /// <summary>
        /// Returns null when the path is missing or not an array, which lets MergeIds tell "not
        /// given" apart from "given but empty".
        /// </summary>
        private IEnumerable<ElementIdOrUniqueId> ParseViewIds(string path, bool isUniqueId)
        {
            Check.IsNotNull(path, "path");
            JArray tokens = Index.SelectToken(path) as JArray;
            if (tokens != null)
            {
                Check.IsNotNull(tokens, "tokens");
                IList<ElementIdOrUniqueId> viewIds = new List<ElementIdOrUniqueId>();
                foreach (JToken token in tokens)
                {
                    ElementIdOrUniqueId viewId = null;
                    // In unique-id mode only strings are accepted; in numeric mode, integers or
                    // two-item arrays are accepted; anything else is logged and skipped.
                    if (isUniqueId && token.Type == JTokenType.String)
                    {
                        viewId = new ElementIdOrUniqueId(token.Value<string>());
                    }
                    else if (!isUniqueId)
                    {
                        // view id can be an array [Hex_high,Hex_low]
                        if (token.Type == JTokenType.Array)
                        {
                            JArray int32Values = token as JArray;
                            Check.IsEqual(int32Values.Count, 2, "int32Values");
                            // High and low 32-bit halves, for example [1, 2] gives 4294967298; a
                            // negative low half would sign-extend and overwrite the high bits.
                            long tmpId = (token[0].Value<long>() << 32) | token[1].Value<long>();
                            viewId = new ElementIdOrUniqueId(tmpId);
                        }
                        else if (token.Type == JTokenType.Integer)
                        {
                            viewId = new ElementIdOrUniqueId(token.Value<long>());
                        }
                    }
                    if (viewId != null)
                    {
                        viewIds.Add(viewId);
                    }
                    else
                    {
                        log.Error($"Invalid view {(isUniqueId ? "unique " : "")}id: {token}");
                    }
                }
                // Duplicates are dropped through ElementIdOrUniqueId equality; the result is lazy
                // and is evaluated again on each enumeration.
                return viewIds.Distinct();
            }

            return null;
        }

        private IEnumerable<ElementIdOrUniqueId> MergeIds(IEnumerable<ElementIdOrUniqueId> idListA,
            IEnumerable<ElementIdOrUniqueId> idListB)
        {
            // Null only when neither list was given; one missing list still gives the other,
            // deduplicated.
            if (idListA == null && idListB == null)
            {
                return null;
            }

            IEnumerable<ElementIdOrUniqueId> idList = new List<ElementIdOrUniqueId>();
            if (idListA != null)
            {
                idList = idList.Concat(idListA);
            }
            if (idListB != null)
            {
                idList = idList.Concat(idListB);
            }

            return idList.Distinct();
        }

        /// <summary>
        /// Get the unique ids of the 3D views that are marked to be exported as derivatives.
        /// </summary>
        public IEnumerable<ElementIdOrUniqueId> Selected3DViewIdsToExport
        {
            get
            {
                IEnumerable<ElementIdOrUniqueId> viewIds = ParseViewIds("metadata.parameters.derivative_type.3dviewing.view_ids", false);
                IEnumerable<ElementIdOrUniqueId> viewUniqueIds = ParseViewIds("metadata.parameters.derivative_type.3dviewing.view_unique_ids", true);
                return MergeIds(viewIds, viewUniqueIds);
            }
        }

        /// <summary>
        /// Get the view ids of the 2D views that are marked to be exported as derivatives.
        /// </summary>
        public IEnumerable<ElementIdOrUniqueId> Selected2DViewIdsToExport
        {
            get
            {
                IEnumerable<ElementIdOrUniqueId> viewIds = ParseViewIds("metadata.parameters.derivative_type.2dviewing.view_ids", false);
                IEnumerable<ElementIdOrUniqueId> viewUniqueIds = ParseViewIds("metadata.parameters.derivative_type.2dviewing.view_unique_ids", true);
                return MergeIds(viewIds, viewUniqueIds);
            }
        }

        /// <summary>
        /// True if F2D flag is set.
        /// </summary>
        public bool F2D
        {
            get
            {
                var f2DToken = Index.SelectToken("metadata.parameters.derivative_type.2dviewing.f2d");
                return (f2DToken != null) ? f2DToken.Value<bool>() : false;
            }
        }

        /// <summary>
        /// The user id on behalf of who the extraction takes place.
        /// This is merely an information that can be used for error reporting  purposes.
        /// It is not needed for the actual extraction process on the server.
        /// </summary>
        public string UserId
        {
            get
            {
                var userToken = Index.SelectToken("owner.user");
                return (userToken != null) ? userToken.Value<string>() : null;
            }
        }

        /// <summary>
        /// Json files path
        /// </summary>
        public string FilePath { get; }

        /// <summary>
        /// Created the job index file from local disk.
        /// </summary>
        /// <param name="indexFilePath">Path to index.json.</param>
        public IndexJson(string indexFilePath) : this(new LocalFileJsonIndexManager(indexFilePath))
        {
        }

        /// <summary>
        /// Creates the job index file from IIndexJsonManager.
        /// </summary>
        /// <param name="indexJsonManager">The json manager.</param>
        public IndexJson(IIndexJsonManager indexJsonManager)
        {
            Check.IsNotNull(indexJsonManager, "indexJsonManager");
            this.FilePath = indexJsonManager.IndexJsonFilePath;

            try
            {
                // Any failure, including null content from a missing file, leaves an empty object,
                // so every getter falls back to its default instead of throwing.
                this.Index = JToken.Parse(indexJsonManager.IndexJsonContend);
            }
            catch (Exception ex)
            {
                log.Info("Fail to read index.json at " + indexJsonManager.IndexJsonFilePath + " for " + ex.Message + ".");
                this.Index = new JObject();
            }

            this.m_xrefMap = new Lazy<Dictionary<string, string>>(TransformXrefMap);
        }

        /// <summary>
        /// Determines whether the specified export target is part of this export
        /// </summary>
        /// <param name="exportFormat">The export format identifier</param>
        /// <returns>True if the format is required by the export request, false otherwise</returns>
        public bool IsExportFormatEnabled(string exportFormat)
        {
            bool enabled = false;
            JArray exportTo = this.Index.SelectToken("metadata.parameters.derivative_type.export.to") as JArray;
            if (exportTo != null)
            {
                // Entries are first matched as objects with a type field, then as plain strings,
                // both ignoring case.
                enabled = exportTo.Any(token => token.SelectToken("type") != null && string.Equals(token.SelectToken("type").Value<string>(), exportFormat, StringComparison.OrdinalIgnoreCase));
                if (!enabled)
                {
                    enabled = exportTo.Any(token => token.Type == JTokenType.String && string.Equals(token.Value<string>(), exportFormat, StringComparison.OrdinalIgnoreCase));
                }
            }
            return enabled;
        }

        /// <summary>
        /// Get the value of the export option.
        /// </summary>
        /// <param name="exportOptionKey">The key of the export option.</param>
        /// <returns>In given key found option values, otherwise return null.</returns>
        public string ExportOption(string exportOptionKey)
        {
            string optionValue = null;
            JToken exportOptionToken = this.Index.SelectToken("metadata.parameters.derivative_type.export.to");
            JArray exportAsArray = exportOptionToken as JArray;
            if (exportAsArray != null && exportAsArray.Count > 0)
            {
                // There may be more than one array entry in the rare case of multiple file types being exported, so look in all of them for the overridden export option.
                for (int i = 0; i < exportAsArray.Count; ++i)
                {
                    // The first entry that holds the option under "advanced" wins.
                    JToken token = exportAsArray[i];
                    JToken exportOptionValueToken = token?.SelectToken("advanced." + exportOptionKey);
                    if (exportOptionValueToken != null)
                    {
                        optionValue = exportOptionValueToken.Value<string>();
                        break;
                    }
                }
            }

            // if not found, then look for option in the direct param
            if (optionValue == null)
            {
                JToken exportDirectParamOptionValueToken = this.Index.SelectToken("metadata.parameters.direct_params." + exportOptionKey);
                // The direct_params fallback only accepts string tokens, while an advanced value
                // of any scalar is converted to string.
                if (exportDirectParamOptionValueToken != null && exportDirectParamOptionValueToken.Type == JTokenType.String)
                {
                    optionValue = exportDirectParamOptionValueToken.Value<string>();
                }
            }

            return optionValue;
        }

        private JToken GetXrefMapToken()
        {
            return Index.SelectToken("metadata.xrefMap");
        }

        private Dictionary<string, string> TransformXrefMap()
        {
            Dictionary<string, string> xrefBubblePathMap = new Dictionary<string, string>();
            JToken xrefMapToken = this.GetXrefMapToken();
            if (xrefMapToken == null)
            {
                return xrefBubblePathMap;
            }

            // Non-property or non-scalar entries are skipped; a repeated name makes Add throw,
            // which is logged as a warning and the entry dropped.
            foreach (var token in xrefMapToken)
            {
                JProperty jProperty = token as JProperty;
                try
                {
                    JValue jValue = jProperty?.Value as JValue;
                    if (jValue != null)
                    {
                        xrefBubblePathMap.Add(jProperty.Name, jValue.Value<string>());
                    }
                }
                catch (Exception ex)
                {
                    log.Warn("Failed to get the JProperty with name: " + jProperty?.Name + ".", ex);
                }
            }

            return xrefBubblePathMap;
        }

        public override string ToString()
        {
            // Single-line JSON of the parsed request, or "{}" when parsing failed.
            return Index.ToString(Formatting.None);
        }
    }
}
