/*
 * Exports Advance Steel model objects to an IFC file, or to an in-memory map of IFC instances, and
 * reaches the host CAD editor only through reflection. RunIFCExport is the entry point. With no
 * object list it runs interactively: SetEditor first binds the editor members, then the file name,
 * units and objects come either from command-line prompts (GetUserOptions, which calls
 * NormalizeFileName, SetupExportUnits and GetObjectsToExport) or from the given file name. It then
 * resets the shared early-binding model, converts each opened object with a fabrication or
 * coordination view exporter, and in interactive runs writes the file and stores the
 * object-to-GUID map back into the drawing. Only SetEditor fills the reflected editor fields, so
 * the prompt helpers need it to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Export.IFC;

namespace IFCPlugin
{
   /// <summary>
   /// Keeps the reflected host members in fields between calls. Every interactive run calls
   /// SetEditor again, and fields that a failed lookup does not reach keep their earlier values.
   /// </summary>
   public class IFC
    {
        /// <summary>
        /// Editor property of the active document. Its PropertyType is where WriteMessage,
        /// GetString and GetKeywords are looked up, and editorObject is the instance they are
        /// invoked on.
        /// </summary>
        private System.Reflection.PropertyInfo editorProperty;
        private object editorObject;
        private System.Type promptKeywordOptionsType;
        /// <summary>
        /// Static GetSystemVariable of the host Application type; NormalizeFileName reads DWGPREFIX
        /// with it.
        /// </summary>
        private System.Reflection.MethodInfo GetSystemVariableMethod;
        /// <summary>
        /// Host Application type; it is also passed as the target of the static GetSystemVariable
        /// call.
        /// </summary>
        private System.Type acadApplication;

        /// <summary>
        /// Returns a map from each exported object to its IFC instance, or null when nothing was
        /// mapped, a prompt was cancelled, SetEditor failed or an exception was caught. Passing
        /// selectedObj makes the run non-interactive: no prompts, no file written and no GUID map
        /// read or stored, only the returned map. In that case rvtFilename and rvtUnitType are not
        /// used.
        /// </summary>
        public Dictionary<FilerObject, EbInstanceModel.P21Instance> RunIFCExport(ViewType viewType,
                                                                   string rvtFilename = "",
                                                                   ExportUnitType rvtUnitType = ExportUnitType.Imperial,
                                                                   IEnumerable<ObjectId> selectedObj = null)
        {
            Dictionary<FilerObject, EbInstanceModel.P21Instance> mapObjInsPair = new Dictionary<FilerObject, EbInstanceModel.P21Instance>();

            bool isInteractiveRun = selectedObj == null;

            try
            {
                string filePath = "";
                ExportUnitType exporttype = rvtUnitType;

                if (isInteractiveRun)
                {
                    if (!SetEditor())
                        return null;

                    // An empty file name means prompting on the command line. A given name skips
                    // the prompts, takes its units from rvtUnitType and picks objects through
                    // GetObjectsToExport, which can still show a dialog.
                    if (string.IsNullOrEmpty(rvtFilename))
                    {
                        GetUserOptions(out selectedObj, out filePath, out exporttype);
                    }
                    else
                    {
                        // SetupExportUnits compares strings, so the enum is turned back into the
                        // matching keyword; the call also sets or clears the global IFC2X3 units
                        // manager.
                        string strUnits = rvtUnitType == ExportUnitType.Imperial ? "Imperial" : "Metric";
                        filePath = rvtFilename;
                        exporttype = SetupExportUnits(strUnits, "Metric", "Imperial");
                        selectedObj = GetObjectsToExport();
                    } 
                }

                // Null here means a prompt was cancelled or failed; the method then skips the
                // export and returns null.
                if (selectedObj != null)
                {
                    // Clears the shared instance model before any object is converted.
                    EbInstanceModel.EarlyBindingInstanceModel.Reset();

                    ContextIFC.Instance._bAutoTest = ContextIFC.Instance.IsAutomaticTestRuning();

                    if (isInteractiveRun)
                    {
                        using (var docAccess = new Autodesk.AdvanceSteel.DocumentManagement.DocumentAccess(Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.GetCurrentDocument(),!isInteractiveRun))
                        {
                            // Loads the GUID map stored in the drawing under
                            // ConstantsIFC.mapObj2GuidName into ContextIFC; it is written back
                            // after the export by setAS2IFCMap.
                            ContextIFC.Instance.UseAS2IFCMap = true;
                            Autodesk.AdvanceSteel.ConstructionTypes.DwgExternMaps.getAS2IFCMap(Autodesk.AdvanceSteel.DocumentManagement.CADDocumentManager.GetCurrentDwg()
                                                                                             , ConstantsIFC.mapObj2GuidName
                                                                                             , ref ContextIFC.Instance.m_MapObj2Guid);

                        }

                    }

                    ObjectExport objectExport = null;
                    ObjectConverterFactory objectConverterFactory = null;

                    // Any view other than kFabrication gets the coordination view. The exporter
                    // and the converter factory are chosen as a pair and passed together to
                    // ExportObjects.
                    if (viewType == ViewType.kFabrication)
                    {
                        objectExport = new ObjectExportFabricationView();
                        objectConverterFactory = new ObjectConverterFabricationViewFactory();
                    }
                    else
                    {
                        objectExport = new ObjectExportCoordinationView();
                        objectConverterFactory = new ObjectConverterCoordinationViewFactory();
                    }

                    if (isInteractiveRun)
                    {
                        using (var docAccess = new Autodesk.AdvanceSteel.DocumentManagement.DocumentAccess(Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.GetCurrentDocument(), !isInteractiveRun))
                        {
                            // Project data is created on the same objectExport before any object
                            // is exported.
                            SetupProjectData.CreateProjectData(filePath, exporttype, objectExport);
                        }
                    }

                    List<FilerObject> filerObjectList = new List<FilerObject>();
                    IfcExportResults createRes;
                    using (var docAccess = new Autodesk.AdvanceSteel.DocumentManagement.DocumentAccess(Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.GetCurrentDocument(), !isInteractiveRun))
                    {
                        // All objects are opened first and then exported as one list, inside a
                        // single document access.
                        foreach (ObjectId objectId in selectedObj)
                        {
                            var filerObject = DatabaseManager.Open(objectId);
                            filerObjectList.Add(filerObject);
                        }
                        createRes = objectExport.ExportObjects(filerObjectList, objectConverterFactory,out mapObjInsPair);
                        // The linking and layer assignment steps run after ExportObjects, in this
                        // order, and before ContextIFC.Reset.
                        ContextIFC.Instance.LinkStructure();
                        ContextIFC.Instance.LinkMaterialSelect();
                        ContextIFC.AddPresentationLayerAssignment();
                        ContextIFC.Reset();
                        if (isInteractiveRun)
                        {

                            // Only interactive runs write the file; the shared model is reset
                            // again once it is written.
                            EbInstanceModel.EarlyBindingInstanceModel.Write(filePath);
                            Autodesk.AdvanceSteel.ConstructionTypes.DwgExternMaps.setAS2IFCMap(Autodesk.AdvanceSteel.DocumentManagement.CADDocumentManager.GetCurrentDwg()
                                                                               , ConstantsIFC.mapObj2GuidName
                                                                               , ContextIFC.Instance.m_MapObj2Guid);
                            EbInstanceModel.EarlyBindingInstanceModel.Reset();
                            // A prompted run reports the result on the command line through the
                            // reflected WriteMessage. A run with a given file name, or one with no
                            // result, goes to the message box instead.
                            if (createRes != null && string.IsNullOrEmpty(rvtFilename))
                            {
                                var m_WriteMessageMethod = editorProperty.PropertyType.GetMethod("WriteMessage", new Type[1] { typeof(string) });

                                if (m_WriteMessageMethod != null)
                                    m_WriteMessageMethod.Invoke(editorObject, new object[] { createRes.ToString() });
                            }
                            else
                                ShowExportedItems();
                            // A method of its own, so the WPF message box is only loaded when it is shown.
                            void ShowExportedItems() => System.Windows.MessageBox.Show("Exported items: " + createRes.ToString(), "IFC exported successfuly");
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure is swallowed after resetting the context; the map as it stands is
                // still checked below.
                ContextIFC.Reset();
            }
            // An empty map is reported as null, the same as a failure.
            if (mapObjInsPair.Count > 0)
            {
                return mapObjInsPair;
            }
            return null;
        }

        /// <summary>
        /// Turns the typed name into a full .ifc path and reports whether it can be used. Example:
        /// "out" with DWGPREFIX "D:\jobs\" becomes "out.ifc", whose folder part is empty and does
        /// not exist; the name has no colon, so it becomes "D:\jobs\out.ifc". With no DWGPREFIX it
        /// resolves against the current directory.
        /// </summary>
        private bool NormalizeFileName(ref string strFileName)
        {
            // Ordinal and case-sensitive, so a name ending in ".IFC" still gets ".ifc" appended.
            if (!strFileName.EndsWith(".ifc", StringComparison.Ordinal))
            {
                strFileName = strFileName + ".ifc";
            }

            bool isValid = false;
            string strPath = string.Empty;
            strPath = System.IO.Path.GetDirectoryName(strFileName);
            if (!string.IsNullOrEmpty(strFileName))
            {
                // A name whose folder already exists is kept as typed, relative or not.
                if (System.IO.Directory.Exists(strPath))
                {
                    return true;
                }
                // UNC paths, which start with two backslashes, are never prefixed; the result is
                // whether their folder could be created.
                if (strFileName.StartsWith("\\\\"))
                {
                    return Utils.TryCreateDirectory(strPath);
                }
                // Leading backslashes are removed, so a name like "\out.ifc" is treated as
                // relative to the drawing folder.
                strFileName = strFileName.TrimStart('\\');
            }
            
            if (!string.IsNullOrEmpty(strFileName))
            {
                // No colon means no drive letter, so the name is taken as relative.
                if (!strFileName.Contains(':'))
                { //No full path. Supported unix style and without qualifier
                    var m_acedEvaluateLisp = GetSystemVariableMethod;
                    // DWGPREFIX is the current drawing's folder with a trailing backslash, which
                    // TrimEnd removes before the join.
                    string strDwgPath = (string)m_acedEvaluateLisp.Invoke(acadApplication, new string[] { "DWGPREFIX" });
                    if (string.IsNullOrEmpty(strDwgPath))
                    {
                        strFileName = System.IO.Path.GetFullPath(strFileName);
                    }
                    else
                    {
                        strDwgPath = strDwgPath.TrimEnd('\\');
                        strFileName = strDwgPath + "\\" + strFileName;
                    }
                }
                strPath = System.IO.Path.GetDirectoryName(strFileName);
                isValid = Utils.TryCreateDirectory(strPath);
                // Any name reaching this point is reported valid, whatever TryCreateDirectory
                // returned.
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// Matches strUnits against strImperial, ignoring case and surrounding spaces. Anything
        /// else, including a typo, means Metric; strMetric is never compared.
        /// </summary>
        private ExportUnitType SetupExportUnits(string strUnits, string strMetric, string strImperial)
        {
            ExportUnitType exportType = ExportUnitType.Metric;

            if (strUnits.ToLower().Trim() == strImperial.ToLower().Trim())
            {
                // These are 25.4 and its square and cube: millimetres per inch, per square inch
                // and per cubic inch. The static units manager keeps this setting for later
                // exports until the next call replaces it.
                IFC2X3.UnitsManager.Instance = new ASUnitsManager(25.4, 645.16, 16387.064);
                exportType = ExportUnitType.Imperial;
            }
            else
            {
                // Metric exports leave IFC2X3 with no units manager instance.
                IFC2X3.UnitsManager.Instance = null;
            }
            return exportType;
        }

        /// <summary>
        /// Returns the pick-first selection, with wall-foundation driven objects added, if the user
        /// keeps it. Otherwise it returns the whole model filtered by type, or null when cancelled
        /// or when nothing was found.
        /// </summary>
        private IEnumerable<ObjectId> GetObjectsToExport()
        {
            List<ObjectId> selectionSet = null;
            ObjectId[] objIds=null;

            // ASMgd is reached by reflection. If it or its UserInteraction class is missing, the
            // pick-first step is skipped and the whole model is exported.
            var Asmgd = Utils.TryLoadAssembly("ASMgd");
            if (Asmgd != null)
            {
                var types = Asmgd.GetTypes();

                if (types != null && types.Length > 0)
                {
                    Type userInteraction = types.Where(t => t.IsClass && t.Name.Equals("UserInteraction", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (userInteraction != null)
                    {
                        object userint = Activator.CreateInstance(userInteraction);
                        bool pickfirstset = (bool)userInteraction.GetMethod("ExistsPickFirstSet").Invoke(userint, null);
                        if (pickfirstset)
                        {
                            System.Reflection.MethodInfo GetCurrentSelectionSetMethod = userInteraction.GetMethod("GetCurrentSelectionSet", new Type[] { typeof(List<ObjectId>).MakeByRefType() });
                            // The by-ref list comes back in parameters[0], not in selectionSet, so
                            // it is read from the array after Invoke; the null target calls a
                            // static method.
                            object[] parameters = new object[] { selectionSet };
                            GetCurrentSelectionSetMethod.Invoke(null, parameters);
                            selectionSet = (List<ObjectId>)parameters[0];
                        }
                    }
                }
            }
            bool bProceed = true;
            if (selectionSet != null && selectionSet.Count > 0)
            {
                AskSelectedOnly();
                // A method of its own, so the WPF message box is only loaded when it is shown.
                void AskSelectedOnly()
                {
                    // Yes keeps the selection. No drops it, so the whole model is exported below.
                    // Cancel stops and empties it, so the method returns null.
                    var userOption = System.Windows.MessageBox.Show(Utils.ReadPrompt(197057, "Would you like to export only the selected elements"), Utils.ReadPrompt(197058, "IFC Export MDV EM.11"), System.Windows.MessageBoxButton.YesNoCancel);
                    switch (userOption)
                    {
                        case System.Windows.MessageBoxResult.Yes:
                            break;

                        case System.Windows.MessageBoxResult.No:
                            selectionSet = null;
                            break;

                        case System.Windows.MessageBoxResult.Cancel:
                            bProceed = false;
                            selectionSet.Clear();
                            break;
                    }
                }
            }

            if (bProceed)
            {
                if (selectionSet == null   ||selectionSet.Count == 0)
                {
                    // The filter accepts kAny plus the listed annotation and curve types; only
                    // model ids passing it are exported.
                    var tf = new ClassTypeFilter();
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kAny);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kAnnotativeText);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kFeatureLine);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kArc);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kPolyline);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kPolyline2d);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kPolyline3d);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kLine);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kMText);
                    tf.AppendAcceptedBaseClass(FilerObject.eObjectType.kText);

                    DatabaseManager.GetModelObjectIds(ref objIds, tf);
                     selectionSet = objIds.ToList();
                }
                else
                {
                    List<ObjectId> allBufferedObjIds = new List<ObjectId>();
                    // The count is taken before the loop; driven ids are gathered separately and
                    // merged after the document access ends.
                    int selsetCnt = selectionSet.Count;
                    using (var docAccess = new Autodesk.AdvanceSteel.DocumentManagement.DocumentAccess(Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.GetCurrentDocument(), true))
                    {
                        for (int i = 0; i < selsetCnt; i++)
                        {
                            // Each picked id is replaced in place by the id GetFilerObjectId
                            // returns, and that id is the one opened and exported.
                            selectionSet[i] = DatabaseManager.GetFilerObjectId(selectionSet[i]);
                            FilerObject obj = DatabaseManager.Open(selectionSet[i]);
                            if (obj != null && obj.IsKindOf(FilerObject.eObjectType.kAdWallFoundation))
                            {
                                obj.GetCompoundDrivensIds(ref allBufferedObjIds);
                            }
                        }
                    }
                    // Driven objects are appended only when not already in the list, so one that
                    // was also picked by hand appears once.
                    for (int i = 0; i < allBufferedObjIds.Count; i++)
                    {
                        if (!selectionSet.Contains(allBufferedObjIds[i]))
                        {
                            selectionSet.Add(allBufferedObjIds[i]);
                        }
                    }
                }

            }
            // An empty list becomes null, so RunIFCExport treats it like a cancel.
            if (selectionSet.Count < 1)
                selectionSet = null;

            return selectionSet;
        }

        /// <summary>
        /// Runs the two command-line prompts, file name and then units keyword, and only after both
        /// collects the objects. A failed or cancelled prompt, or a rejected file name, leaves
        /// selectedObj null, and RunIFCExport then exports nothing.
        /// </summary>
        private void GetUserOptions ( out IEnumerable<ObjectId> selectedObj, out string filename, out ExportUnitType unitType)
        {
            selectedObj = null;
            filename = "";
            unitType = ExportUnitType.Metric;

            // editorObject is set by SetEditor, which RunIFCExport calls first.
            if (editorObject != null)
            {
                var m_GetFileNameMethod = editorProperty.PropertyType.GetMethod("GetString", new Type[1] { typeof(string) });

                if (m_GetFileNameMethod != null)
                {
                    var loRetFilenameVal = m_GetFileNameMethod.Invoke(editorObject, new object[1] { Utils.ReadPrompt(197059, "File name:") });
                    if (loRetFilenameVal != null)
                    {
                        Type loRetFilenameType = loRetFilenameVal.GetType();
                        System.Reflection.PropertyInfo prInfoStatus = loRetFilenameType.GetProperty("Status", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                        int status = -1;
                        if (prInfoStatus != null)
                        {
                            // Status stays -1 when the result has no Status property, and -1 never
                            // equals nPromptStatusOK.
                            status = (int)prInfoStatus.GetValue(loRetFilenameVal);
                        }
                        const int nPromptStatusOK = 5100;
                        if (status == nPromptStatusOK)
                        {
                            System.Reflection.PropertyInfo prInfoStringResult = loRetFilenameType.GetProperty("StringResult", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                            if (prInfoStringResult != null)
                            {
                                filename = (string)prInfoStringResult.GetValue(loRetFilenameVal);
                            }
                            // The normalized full path is written back into filename, which
                            // becomes the export path.
                            if (NormalizeFileName(ref filename))
                            {
                                string exportUnitPrompt = Utils.ReadPrompt(197052, "Exported units type [Metric/Imperial]: ");
                                string strMetric = "Metric";
                                string strImperial = "Imperial";
                                string keywords = strMetric + " " + strImperial;
                                if (promptKeywordOptionsType != null)
                                {
                                    // The space-separated keywords "Metric Imperial" are passed as
                                    // the second constructor argument, after the prompt text.
                                    object pKeyOpts = Activator.CreateInstance(promptKeywordOptionsType, new string[2] { exportUnitPrompt, keywords });
                                    var m_GetExportUnitsKeywordMethod = editorProperty.PropertyType.GetMethod("GetKeywords", new Type[1] { promptKeywordOptionsType });
                                    if (m_GetExportUnitsKeywordMethod != null)
                                    {
                                        var getExportUnitsRes = m_GetExportUnitsKeywordMethod.Invoke(editorObject, new object[1] { pKeyOpts });
                                        
                                        // Status and StringResult are read with the accessors
                                        // taken from the file-name result's type.
                                        if (getExportUnitsRes != null &&(int)prInfoStatus.GetValue(getExportUnitsRes) == nPromptStatusOK)
                                        {
                                                string strUnits = (string)prInfoStringResult.GetValue(getExportUnitsRes);
                                                // An empty keyword answer keeps Metric and does not
                                                // touch the units manager.
                                                if (!string.IsNullOrEmpty(strUnits))
                                                {
                                                    unitType = SetupExportUnits(strUnits, strMetric, strImperial);
                                                }
                                                selectedObj = GetObjectsToExport();
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Finds the editor, GetSystemVariable and PromptKeywordOptions in the accoremgd.dll in the
        /// host program's folder. It returns true only when all of them were found.
        /// </summary>
        private bool SetEditor()
        {
            var acadApp = System.Diagnostics.Process.GetCurrentProcess().MainModule;
            if(acadApp != null)
            {
                // The host program's folder (the process module can be a runtime rather than the host).
                var acadCoreAssembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accoremgd.dll"));
                acadApplication = acadCoreAssembly.GetType("Autodesk.AutoCAD.ApplicationServices.Core.Application");
                

                if (acadApplication != null)
                {
                    // Static is in the flags, and for a static property GetValue ignores the
                    // object passed to it.
                    var docMgrProperty = acadApplication.GetProperty("DocumentManager", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static);

                    if (docMgrProperty != null)
                    {
                        var docMgrObject = docMgrProperty.GetValue(acadApplication);

                        if (docMgrObject != null)
                        {

                            var activeDocProperty = docMgrProperty.PropertyType.GetProperty("MdiActiveDocument", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                            if (activeDocProperty != null)
                            {
                                var docObj = activeDocProperty.GetValue(docMgrObject);
                                if (docObj != null)
                                {
                                    // The Editor property comes from the declared type of
                                    // MdiActiveDocument, and the editor instance comes from the
                                    // current active document.
                                    editorProperty = activeDocProperty.PropertyType.GetProperty("Editor", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                                    if (editorProperty != null)
                                        editorObject = editorProperty.GetValue(docObj);
                                }
                            }
                        }
                    }
                    // Looked up even when no document or editor was found, but the return value
                    // still needs all of them.
                    GetSystemVariableMethod = acadApplication.GetMethod("GetSystemVariable", new System.Type[1] { typeof(string) });
                }
                // Looked up in the loaded assembly even when the Application type is missing.
                promptKeywordOptionsType = acadCoreAssembly.GetType("Autodesk.AutoCAD.EditorInput.PromptKeywordOptions");
            }
            return acadApplication != null && editorProperty != null && editorObject != null && promptKeywordOptionsType != null&& GetSystemVariableMethod != null;
        }
    }
}
