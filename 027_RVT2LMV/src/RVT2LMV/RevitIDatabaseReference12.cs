using System.Collections.Generic;
using System.Linq;

using Autodesk.ExtractorUtility;
using Autodesk.RevitExtractor.Data;

using Autodesk.Revit.DB;

using autodesk.cloudplatform.package;

using Autodesk.RevitExtractor;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace RVT2LMV
{
    /// <summary>
    /// Contract for the property database built during export: building and saving properties,
    /// packaging them, and the linked-model information that goes into the manifest.
    /// </summary>
    public interface IDbManager : IDbManagerBase
    {
        #region Save properties from property provider
        /// <summary>
        /// Construct the simple properties database
        /// </summary>
        void ConstructPropertyDB();

        /// <summary>
        /// Save the proprty database to file(s)
        /// </summary>
        /// <param name="doNotZip">True to save the properties in a single output file, 
        /// regardless if it will be greater than 2GB. 
        /// Use this when exporting CSV properties output files for Rebar scheduling.</param>
        void SaveProperties(bool doNotZip);

        /// <summary>
        /// Add the sqlite database file to the translation output package
        /// </summary>
        /// <param name="package">The translation output package</param>
        unsafe void AddPropertyResourcesToPackage(Package* package);
        #endregion


        /// <summary>
        /// Links an element entity id to a viewable whose id is held in native memory.
        /// </summary>
        unsafe void AddViewableToElement(std.NativeMemoryBlock* viewId, long elemEntId);


        /// <summary>
        /// Signal that a new transaction is starting.
        /// </summary>
        void BeginTransaction();

        /// <summary>
        /// Signal that an old transaction is completed.
        /// </summary>
        void CommitTransaction();

        /// <summary>
        /// Free unmanaged memory used
        /// </summary>
        void FreeUnmanagedMemory();

        /// <summary>
        /// Returns a text summary of database metrics. DummyDbManager returns an empty string.
        /// </summary>
        string GetMetricsReport();

        /// <summary>
        /// Called when an element is exported and its corresponding view is also exported. 
        /// Used to record the output viewable ID
        /// </summary>
        /// <param name="elemUniqueId">the unique id (not stable id!) of the element in revit</param>
        /// <param name="viewUniqueId">The unique id of the view in revit</param>
        void OnExportViewableIdToDb(string elemUniqueId, string viewUniqueId);

        #region other interfaces
        /// <summary>
        /// Location of the database output. DummyDbManager returns the sink URN here.
        /// </summary>
        string DBPath { get; }

        /// <summary>
        /// A list of linked document information. Typically used to 
        /// save the file size of linked files to the Extractor's manifest.
        /// </summary>
        List<ModelInformation> LinkedDocInfo { get; }      
        #endregion
    }

    /// <summary>
    /// Minimal lookup contract kept apart so that consumers needing only key-to-id resolution can
    /// depend on it alone.
    /// </summary>
    public interface IDbManagerBase
    {
        /// <summary>
        /// What FindEntityId gives for a key it does not know (where 0 is a valid entity id).
        /// </summary>
        const long InvalidEntityId = -1;

        /// <summary>
        /// Find the corresponding entity id of a given key.
        /// </summary>
        /// <param name="key">The key</param>
        /// <returns>The entity id corresponding to the key</returns>
        long FindEntityId(string key);
    }

    /// <summary>
    /// Resolves parameter definitions and their English, localized and group names, keeping caches
    /// that Clear empties.
    /// </summary>
    public interface IParamDefManager
    {
        /// <summary>
        /// Get parameter definition on the input parameter
        /// </summary>
        /// <param name="param">the input parameter</param>
        /// <returns>A wrapper object containing the definition object (either Defintion or ForgeTypeId)
        /// and a flag indicating whether the definition object is in ForgeTypeId format
        /// </returns>
        DefinitionProxy GetParamDef(Parameter param);

        /// <summary>
        /// Gets the english name of a parameter
        /// </summary>
        /// <param name="paramId">The id of the parameter</param>
        /// <param name="defProxy">The internal definition object (either legacy definition or spec definition)</param>
        /// <returns>The parameter's English name string</returns>
        string GetEnglishName(ElementId paramId, DefinitionProxy defProxy);

        /// <summary>
        /// Gets the localized name of a parameter
        /// </summary>
        /// <param name="paramId">The id of the parameter</param>
        /// <param name="defProxy">The internal definition object (either legacy definition or spec definition)</param>
        /// <returns>The parameter's localized name string</returns>
        string GetLocalizedName(ElementId paramId, DefinitionProxy defProxy);

        /// <summary>
        /// Gets the group name of a parameter
        /// </summary>
        /// <param name="paramId">The id of the parameter</param>
        /// <param name="defProxy">The internal definition object (either legacy definition or spec definition)</param>
        /// <returns>The parameter's group name</returns>
        string GetGroupName(ElementId paramId, DefinitionProxy defProxy);

        /// <summary>
        /// Clear internal caches
        /// </summary>
        void Clear();

    }
}
