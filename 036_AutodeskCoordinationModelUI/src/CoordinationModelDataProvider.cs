/*
 * Exposes the document's coordination-model links to Revit's external data manager as a table, one
 * row per link, and carries out the table's commands. GetData turns each external data type from
 * ExternalDataTypeManager into an Entity that uses the row schema built by GetRowSchema. Each row
 * carries an eight-flag commandEnable array whose positions follow the command order from
 * GetCommands. OnCommand and OnCellDataChanged take rows or row ids back, parse their data_id into
 * an ElementId and act on the matching link. GetData stores the document in m_document, and the
 * private helpers in the region below read that field, so they depend on GetData having run for
 * the same document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.CoordinationModelDB;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.CoordinationModelUI.Properties;
using System.IO;

namespace Autodesk.CoordinationModelUI
{
    /// <summary>
    /// Revit calls this server through IExternalDataManagerServer. The server id, the command list
    /// and the row schema together define what the manager window shows and what it may send back.
    /// </summary>
    public class CoordinationModelDataProvider : IExternalDataManagerServer
    {
        /// <summary>
        /// Set only by GetData. It stays null until the first GetData call and afterwards holds the
        /// last document that was listed.
        /// </summary>
        private Document m_document;
        /// <summary>
        /// Must stay stable, because every command is tagged with this id through GetServerId.
        /// </summary>
        public static readonly Guid CoordinationModelServerID = new Guid("AA717425-BB1F-429A-B5D4-9414DA81CB8C");

        public string GetName()
        {
            return "Coordination Model Provider";
        }

        public string GetDescription()
        {
            return "Coordination Model Server";
        }

        public string GetVendorId()
        {
            return "JALRANIX";
        }

        public Guid GetServerId()
        {
            return CoordinationModelServerID;
        }

        public ExternalServiceId GetServiceId()
        {
            // Registers this server with the built-in external data manager service, not with a
            // custom service.
            return ExternalServices.BuiltInExternalServices.ExternalDataManagerService;
        }
        
        public string GetTitle()
        {
            return Resources.String_LinksManagementWindowTitle;
        }

        /// <summary>
        /// The position of each command in this list is the index used by the commandEnable flags
        /// in GetData. The indexes are 0 place, 1 origin-to-origin, 2 shared, 3 reload, 4 reload
        /// from, 5 remove, 6 unload and 7 change path type. Reordering or inserting commands here
        /// must be matched in GetData.
        /// </summary>
        public IList<ExternalDataManagerCommand> GetCommands()
        {
            var commands = new List<ExternalDataManagerCommand>();
            // Its Name is reused as the Parent of the next two commands, so the two positioning
            // choices appear under the place command.
            var placeCommand = new ExternalDataManagerCommand
            {
                Name = Resources.String_PlaceInstanceCommand,
                ServerId = GetServerId(),
                ItemBased = true
            };
            commands.Add(placeCommand);
            commands.Add(new ExternalDataManagerCommand
            {
                Name = Resources.String_OriginToOriginPositioningText,
                Parent = placeCommand.Name,
                ServerId = GetServerId(),
                ItemBased = true
            });
            commands.Add(new ExternalDataManagerCommand
            {
                Name = Resources.String_SharedPositioningText,
                Parent = placeCommand.Name,
                ServerId = GetServerId(),
                ItemBased = true
            });
            commands.Add(new ExternalDataManagerCommand
            {
                Name = Resources.String_ReloadCommand,
                ServerId = GetServerId(),
                ItemBased = true
            });
            commands.Add(new ExternalDataManagerCommand
            {
                Name = Resources.String_ReloadFromCommand,
                ServerId = GetServerId(),
                ItemBased = true
            });
            commands.Add(new ExternalDataManagerCommand
            {
                Name = Resources.String_RemoveCommand,
                ServerId = GetServerId(),
                ItemBased = true
            });
            commands.Add(new ExternalDataManagerCommand
            {
                Name = Resources.String_UnloadCommand,
                ServerId = GetServerId(),
                ItemBased = true
            });
            // Index 7 of the enable flags. Its name is a literal rather than a resource, and
            // OnCommand matches it by the same literal.
            commands.Add(new ExternalDataManagerCommand
            {
                Name = "Change Path Type",
                ServerId = GetServerId(),
                ItemBased = true
            });
            return commands;
        }

        //attempt to convert existing CM to Data Manager rows
        public IList<Entity> GetData(Document document)
        {
            // The private helpers below depend on this assignment.
            m_document = document;
            // Keyed by the ElementId of each external data type. Each key becomes the row's
            // data_id, and the commands parse it back later.
            var dataMap = ExternalDataTypeManager.GetExternalDataTypes(m_document, BIM360ExternalDataTypeServer.Id);
            var rowSchema = GetRowSchema();
            List<Entity> data = new List<Entity>();
          
            foreach(var row in dataMap)
            {
                var dataDictionary = row.Value.GetPropertiesInformation();
                var entity = new Entity(rowSchema);
                String propertyValue;
                dataDictionary.TryGetValue(BIM360ExternalDataTypeServer.LinkProperties.Id.ToString(), out propertyValue);
                // The row id is the map key as text, not the Id property read just above.
                // OnCommand and OnCellDataChanged parse this text back with ElementId.Parse.
                entity.Set("data_id",row.Key.ToString());

                dataDictionary.TryGetValue(BIM360ExternalDataTypeServer.LinkProperties.ModelName.ToString(), out propertyValue);
                entity.Set("name", propertyValue);

                dataDictionary.TryGetValue(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString(), out propertyValue);
                entity.Set("savedPath", propertyValue);

                dataDictionary.TryGetValue(BIM360ExternalDataTypeServer.LinkProperties.Size.ToString(), out propertyValue);
                entity.Set("size", propertyValue);

                // Counts the placed instances of this link type by materialising the enumeration.
                int instances = ExternalDataTypeManager.GetInstancesOfExternalDataType(document, row.Value).ToList().Count;
                entity.Set("count", instances.ToString());

                dataDictionary.TryGetValue(BIM360ExternalDataTypeServer.LinkProperties.LastDateSaved.ToString(), out propertyValue);
                entity.Set("version", propertyValue);

                //each item has its own set of enabled/disabled commands
                string status = BIM360ExternalDataTypeServer.GetBIM360ExternalDataTypeServer().GetStatus(m_document, row.Key, row.Value).ToString();
                entity.Set("status",status);
                // One flag per command in GetCommands order, all enabled until the status and
                // path-type checks below switch some of them off.
                IList<Boolean> executableCommandsForStatus = Enumerable.Repeat<Boolean>(true, 8).ToList();
                // When the status differs from the loaded text, the flags for place (0), its two
                // positioning choices (1, 2) and unload (6) are turned off. Reload, reload from
                // and remove stay enabled.
                if (status!= Autodesk.CoordinationModelDB.Properties.Resources.String_ExternalDataStatusLoaded) //not loaded
                {
                    executableCommandsForStatus[0] = false;
                    executableCommandsForStatus[1] = false;
                    executableCommandsForStatus[2] = false;
                    executableCommandsForStatus[6] = false;
                }
                //custom path types
                entity.Set("referenceType", "");
                string pathType;
                dataDictionary.TryGetValue(BIM360ExternalDataTypeServer.LinkProperties.PathType.ToString(), out pathType);
                entity.Set("pathType", pathType);
                // A cloud link never offers Change Path Type. A relative link keeps it enabled.
                if (pathType == "Cloud")
                {
                    executableCommandsForStatus[7] = false;
                }
                else if(pathType == "Absolute")
                {
                    var link = row.Value;
                    // Path.GetPathRoot returns an empty string for a relative path and throws
                    // for an empty one (an unsaved document), so empty paths are not asked and
                    // the empty checks below decide.
                    var solutionRoot = string.IsNullOrEmpty(link.DataSource) ? "" : Path.GetPathRoot(link.DataSource);
                    var documentRoot = string.IsNullOrEmpty(document.PathName) ? "" : Path.GetPathRoot(document.PathName);
                    // An absolute path can be made relative only when both files sit on the same
                    // root. For example, a link at D:\models\a.nwc and a document at C:\proj\b.rvt
                    // give roots "D:\" and "C:\", so flag 7 is cleared. An empty link source or an
                    // unsaved document clears it as well.
                    if (string.IsNullOrEmpty(link.DataSource) ||
                        string.IsNullOrEmpty(document.PathName) ||
                        solutionRoot != documentRoot)
                    {
                        executableCommandsForStatus[7] = false;
                    }
                }
                // The flags are stored as the schema's Boolean array field.
                entity.Set("commandEnable", executableCommandsForStatus);
                data.Add(entity);
            }

            return data;
        }

        public IList<string> GetReferenceTypeOptions()
        {
            // There are no reference-type choices, which matches every row's referenceType being
            // set to an empty string.
            return null;
        }

        public IList<string> GetPathTypeOptions()
        {
            // Only these two values are offered for editing. Cloud is never offered, so a row
            // cannot be switched to it from the table.
            List<string> options = new List<string>();
            options.Add("Absolute");
            options.Add("Relative");
            return options;
        }

        //commands for Change Path and reload
        public void OnCommand(Document document, string commandName, IList<Entity> rows)
        {
            // Each branch reads data_id from every selected row and parses it back to an
            // ElementId. Branches that need the data type itself skip rows whose id is no longer
            // in the map.
            var rowSchema = GetRowSchema();
            var dataMap = ExternalDataTypeManager.GetExternalDataTypes(document, BIM360ExternalDataTypeServer.Id);
            // Matched against literal text. A command acts only when the name Revit sends equals
            // one of these cases, and any other name does nothing.
            switch (commandName)
            {
                case "Origin to Internal Origin":
                    foreach (var entity in rows)
                    {
                        var id = ElementId.Parse(entity.Get<string>(rowSchema.GetField("data_id")));
                        ExternalDataType data;
                        if (dataMap.TryGetValue(id, out data))
                        {
                            // Places the instance with no offset, so the link's internal origin
                            // coincides with the host's internal origin.
                            data.SetInitialTransform(Transform.Identity); 
                            ExternalDataTypeManager.AddLink(document, data);
                        }
                    }
                    break;
                case "By Shared Coordinates":
                    foreach (var entity in rows)
                    {
                        var id = ElementId.Parse(entity.Get<string>(rowSchema.GetField("data_id")));
                        ExternalDataType data;
                        if (dataMap.TryGetValue(id, out data))
                        {
                            // Uses the project position transform of the host document as the
                            // initial transform, so the link lands by shared coordinates.
                            Transform initialTransform = BIM360ExternalDataTypeServer.GetProjectPositionTransform(document);
                            data.SetInitialTransform( initialTransform );
                            ExternalDataTypeManager.AddLink(document, data);
                        }
                    }

                    break;
                case "Reload":
                    foreach (var entity in rows)
                    {
                        var id = ElementId.Parse(entity.Get<string>(rowSchema.GetField("data_id")));
                        // The false here and the true in Reload From are the only difference
                        // between the two reload commands.
                        ExternalDataTypeManager.ReloadLink(document, id, false);
                    }
                    break;
                case "Reload From":
                    foreach (var entity in rows)
                    {
                        var id = ElementId.Parse(entity.Get<string>(rowSchema.GetField("data_id")));
                        ExternalDataTypeManager.ReloadLink(document, id, true);
                    }
                    break;
                case "Remove":
                    foreach (var entity in rows)
                    {
                        var id = ElementId.Parse(entity.Get<string>(rowSchema.GetField("data_id")));
                        // Deletes the link type identified by the row id.
                        ExternalDataTypeManager.RemoveLinkType(document, id);
                    }
                    break;
                case "Unload":
                    foreach (var entity in rows)
                    {
                        var id = ElementId.Parse(entity.Get<string>(rowSchema.GetField("data_id")));
                        ExternalDataTypeManager.UnloadLink(document, id);
                    }
                    break;
                case "Change Path Type":
                    foreach (var entity in rows)
                    {
                        var id = ElementId.Parse(entity.Get<string>(rowSchema.GetField("data_id")));
                        ExternalDataType data;
                        if (dataMap.TryGetValue(id, out data))
                        {
                            var pathTypeString = data.GetProperty(BIM360ExternalDataTypeServer.LinkProperties.PathType.ToString());
                            // Toggles the stored path. Relative becomes absolute only when the
                            // resolved path is rooted, and absolute becomes relative only when the
                            // result is not rooted. A failed conversion leaves both properties
                            // unchanged, and a Cloud link falls through both branches.
                            if (pathTypeString == "Relative")
                            {
                                var absolutePath = PathUtilities.MakeAbsolutePathFromDocument(document, data.GetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString()));
                                if (Path.IsPathRooted(absolutePath))
                                {
                                    data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString(),absolutePath);
                                    data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.PathType.ToString(), "Absolute");
                                    
                                }
                            }
                            else if (pathTypeString == "Absolute")
                            {
                                var relativePath = PathUtilities.MakeRelativePathToDocument(document, data.GetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString()));
                                if (!Path.IsPathRooted(relativePath)){
                                    data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString(), relativePath);
                                    data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.PathType.ToString(), "Relative");
                                }
                                
                               
                            }
                            // Runs even when neither property changed, so the link is written back
                            // in every case where the id was found.
                            ExternalDataTypeManager.UpdateExternalDataTypeForLink(document, id, data);
                        }
                    }
                    break;
            }
        }

        public void OnCellDataChanged(Document document, string rowId, string columnId, string newValue)
        {
            // Only the path-type column is editable. A change to any other column is ignored.
            if (columnId == "pathType")
            {
                var dataMap = ExternalDataTypeManager.GetExternalDataTypes(document, BIM360ExternalDataTypeServer.Id);
                var id = ElementId.Parse(rowId);
                ExternalDataType data;
                if (dataMap.TryGetValue(id, out data))
                {
                    var pathTypeString = data.GetProperty(BIM360ExternalDataTypeServer.LinkProperties.PathType.ToString());
                    // Picking the value the row already has does nothing, not even the update
                    // call.
                    if (newValue == pathTypeString)
                    { // no update needed
                        return;
                    }
                    // The same conversion rules as the Change Path Type command apply here. A
                    // conversion that fails leaves the properties unchanged, but the update below
                    // still runs.
                    if (newValue == "Relative")
                    { // convert from absolute to relative
                        var relativePath = PathUtilities.MakeRelativePathToDocument(document, data.GetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString()));
                        if (!Path.IsPathRooted(relativePath))
                        {
                            data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString(), relativePath);
                            data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.PathType.ToString(), "Relative");
                        }
                    }
                    else if (newValue == "Absolute")
                    {
                        var absolutePath = PathUtilities.MakeAbsolutePathFromDocument(document, data.GetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString()));
                        if (Path.IsPathRooted(absolutePath))
                        {
                            data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.Path.ToString(), absolutePath);
                            data.SetProperty(BIM360ExternalDataTypeServer.LinkProperties.PathType.ToString(), "Absolute");

                        }
                    }
                    // Reached for any new value other than the current one, including values other
                    // than the two options, which change nothing.
                    ExternalDataTypeManager.UpdateExternalDataTypeForLink(document, id, data);
                }
            }
        }

        /// <summary>
        /// Looks up the schema by id first and builds it only if absent. Because an existing schema
        /// is returned as found, adding or renaming a field here needs a new RowSchemaId, or the
        /// older layout is used.
        /// </summary>
        private Schema GetRowSchema()
        {
            Guid schemaId = RowSchemaId;
            Schema schema = Schema.Lookup(schemaId);
            if (schema == null)
            {
                // Create the Entity Schemes
                SchemaBuilder schemaBuilder = new SchemaBuilder(schemaId);
                schemaBuilder.SetSchemaName("CoordinationModelRow");
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                // Vendor write access ties writes to the vendor id from GetVendorId, so that
                // string and this schema must change together.
                schemaBuilder.SetWriteAccessLevel(AccessLevel.Vendor);
                schemaBuilder.SetVendorId(GetVendorId());
                // row contents
                schemaBuilder.AddSimpleField("data_id", typeof(string));
                schemaBuilder.AddSimpleField("name", typeof(string));
                schemaBuilder.AddSimpleField("status", typeof(string));
                schemaBuilder.AddSimpleField("referenceType", typeof(string));
                schemaBuilder.AddSimpleField("size", typeof(string));
                schemaBuilder.AddSimpleField("savedPath", typeof(string));
                schemaBuilder.AddSimpleField("pathType", typeof(string));
                schemaBuilder.AddSimpleField("count", typeof(string));
                schemaBuilder.AddSimpleField("version", typeof(string));
                // The only array field. It holds the per-row command enable flags, whose length is
                // eight in GetData.
                schemaBuilder.AddArrayField("commandEnable", typeof(Boolean));
                schema = schemaBuilder.Finish();
            }
            return schema;
        }

        #region
        /// <summary>
        /// Holds the same GUID value as CoordinationModelServerID.
        /// </summary>
        public static readonly Guid RowSchemaId = new Guid("AA717425-BB1F-429A-B5D4-9414DA81CB8C");
        /// <summary>
        /// An in-memory list filled by GetLinks and AddFile. RemoveFiles, ChangeSavedPathType and
        /// ReloadFrom read or change it, and ApplyDialogChanges receives it.
        /// </summary>
        private List<NavisworksLinkStatus> Links = new List<NavisworksLinkStatus>();

        // this is how we can get the Navis links in the Revit document and convert them to rows
        
        private void GetLinks(Document document)
        {
            // Attaches a fresh status object to each server before asking the server to update it,
            // so each status is filled by its own server. Calling this again appends to Links
            // without clearing it.
            List<NavisworksServer> listOfServers = NavisworksServerManagement.GetListOfServers(document);
            foreach (NavisworksServer server in listOfServers)
            {
                NavisworksLinkStatus linkStatus = new NavisworksLinkStatus();
                server.Link = linkStatus;
                server.UpdateLinkStatus();

                // Computed after the status update because it reads AbsolutePath, which the update
                // fills in.
                linkStatus.IsPathTypeEditable = allowEditingOfPathType(linkStatus, document);
                linkStatus.InitializeId();
                Links.Add(linkStatus);
            }
        }

        /// <summary>
        /// The same root rule that GetData applies to the Change Path Type flag. The path type is
        /// editable only when both paths are non-empty and share a root, such as "C:\" and "C:\".
        /// </summary>
        private bool allowEditingOfPathType(NavisworksLinkStatus link, Document document)
        {
            return !string.IsNullOrEmpty(link.AbsolutePath) &&
                   !string.IsNullOrEmpty(document.PathName) &&
                   Path.GetPathRoot(link.AbsolutePath) == Path.GetPathRoot(document.PathName);
        }

        // this is the implementation of each command
        private void PlaceInstance(NavisworksLinkStatus selectedLink, NavisworksLinkPositionType positioning)
        {
            // Views are refreshed only when creating the instance succeeds.
            if (CoordinationModelDBManagement.CreateInstanceForServer(m_document, selectedLink.SavedPath, positioning))
            {
                CoordinationModelUIApplication.UpdateAllViews(m_document);
            }
        }

        private void Reload(NavisworksLinkStatus selectedLink)
        {
            NavisworksServer server = null;
            // The server comes back through ref even on failure. That lets the else branch see
            // whether it ended up unloaded.
            if (CoordinationModelDBManagement.ReloadServer(m_document, selectedLink.SavedPath, ref server))
            {
                server.UpdateLinkStatus();
            }
            else if ((server != null) && (server.IsUnloaded))
            {
                // A failed reload that leaves the server unloaded shows the error dialog and
                // refreshes the status. Any other failure is silent.
                showFailedToOpenErrorDialog(selectedLink.SavedPath);
                server.UpdateLinkStatus();
            }
            // Runs whether or not the reload succeeded.
            CoordinationModelUIApplication.UpdateAllViews(m_document);
        }

        private void RemoveFiles(List<NavisworksLinkStatus> toDeleteLinks)
        {
            foreach (var link in toDeleteLinks)
            {
                // The links to delete leave the list, and the remaining list is what gets applied.
                // Removal happens by omission.
                Links.Remove(link);
            }

            // Passes the whole list, not just the removed links.
            CoordinationModelDBManagement.ApplyDialogChanges(m_document, Links);
        }

        private void ChangeSavedPathType(NavisworksLinkStatus selectedLink, NavisworksLinkPathType newPathType)
        {
            // A null selection returns early, before ApplyDialogChanges, so nothing is saved.
            if (selectedLink == null)
            {
                return;
            }

            if (newPathType == NavisworksLinkPathType.Absolute)
            {
                // The relative path is resolved against m_document. The result counts as usable
                // only if it is rooted.
                string updatedAbsoluteFilePath = PathUtilities.MakeAbsolutePathFromDocument(m_document, selectedLink.SavedPath);
                // When resolving fails, the type is set back to Relative and SavedPath is left
                // alone. On success only SavedPath is rewritten here.
                if (!Path.IsPathRooted(updatedAbsoluteFilePath))
                {
                    selectedLink.SavedPathType = NavisworksLinkPathType.Relative;
                }
                else
                {
                    selectedLink.SavedPath = updatedAbsoluteFilePath;
                }
            }
            else
            {
                // A result that is still rooted, for example when the file is on another drive,
                // means no relative form exists. The type is then set back to Absolute.
                string updatedRelativeFilePath = PathUtilities.MakeRelativePathToDocument(m_document, selectedLink.SavedPath);
                if (Path.IsPathRooted(updatedRelativeFilePath))
                {
                    selectedLink.SavedPathType = NavisworksLinkPathType.Absolute;
                }
                else
                {
                    selectedLink.SavedPath = updatedRelativeFilePath;
                }
            }

            CoordinationModelDBManagement.ApplyDialogChanges(m_document, Links);
        }

        private void ReloadFrom(NavisworksLinkStatus selectedLink)
        {
            // Only .nwd and .nwc files are offered.
            FileOpenDialog openFileDialog = new FileOpenDialog(Resources.String_NavisworksFileFilter + " (*.nwd, *.nwc)|*.nwd;*.nwc");
            if (openFileDialog.Show() == ItemSelectionDialogResult.Confirmed)
            {
                ModelPath selectedPath = openFileDialog.GetSelectedModelPath();
                string updatedAbsoluteFilePath = ModelPathUtils.ConvertModelPathToUserVisiblePath(selectedPath);

                // Choosing a file that any listed link already points to does nothing. That
                // includes the selected link's own file.
                if (!Links.Any(l => PathUtilities.AreThosePathsEquivalent(m_document, l.SavedPath, updatedAbsoluteFilePath)))
                {
                    string updatedSavedPath = updatedAbsoluteFilePath;
                    bool updatedToAbsolutePath = false;
                    // A relative link tries to stay relative. If the new file cannot be expressed
                    // relative to the document, the absolute path is saved instead and
                    // updatedToAbsolutePath records the change.
                    if (selectedLink.SavedPathType == NavisworksLinkPathType.Relative)
                    {
                        string updatedRelativeFilePath = PathUtilities.MakeRelativePathToDocument(m_document, updatedAbsoluteFilePath);
                        if (Path.IsPathRooted(updatedRelativeFilePath))
                        {
                            updatedToAbsolutePath = true;
                        }
                        else
                        {
                            updatedSavedPath = updatedRelativeFilePath;
                        }
                    }

                    NavisworksServer nwServer = null;
                    // Looks the server up by the old saved path and passes both the new saved form
                    // and the absolute path.
                    if (CoordinationModelDBManagement.ReloadServer(m_document, selectedLink.SavedPath, ref nwServer, updatedSavedPath, updatedAbsoluteFilePath))
                    {
                        // The link's type, path and absolute path change only after a successful
                        // reload. A failure leaves the link as it was.
                        if (updatedToAbsolutePath)
                        {
                            selectedLink.SavedPathType = NavisworksLinkPathType.Absolute;
                        }
                        selectedLink.SavedPath = updatedSavedPath;
                        selectedLink.AbsolutePath = updatedAbsoluteFilePath;
                        nwServer.UpdateLinkStatus();
                    }
                    else if ((nwServer != null) && (nwServer.IsUnloaded))
                    {
                        showFailedToOpenErrorDialog(updatedAbsoluteFilePath);
                        nwServer.UpdateLinkStatus();
                    }
                    CoordinationModelUIApplication.UpdateAllViews(m_document);
                }
            }
        }

        private void Unload(NavisworksLinkStatus selectedLink)
        {
            if (CoordinationModelDBManagement.UnloadServer(m_document, selectedLink.SavedPath))
            {
                CoordinationModelUIApplication.UpdateAllViews(m_document);
            }
        }

        private void AddFile(NavisworksLinkPositionType positioning)
        {
            // Same file filter as ReloadFrom.
            FileOpenDialog openFileDialog = new FileOpenDialog(Resources.String_NavisworksFileFilter + " (*.nwd, *.nwc)|*.nwd;*.nwc");
            if (openFileDialog.Show() == ItemSelectionDialogResult.Confirmed)
            {
                ModelPath selectedPath = openFileDialog.GetSelectedModelPath();
                string updatedAbsoluteFilePath = ModelPathUtils.ConvertModelPathToUserVisiblePath(selectedPath);

                // A file already linked under an equivalent path ends the method silently, before
                // anything is created or added.
                foreach (var link in Links)
                {
                    if (PathUtilities.AreThosePathsEquivalent(m_document, link.SavedPath, updatedAbsoluteFilePath))
                    {
                        return;
                    }
                }

                // The new link is added to Links before the server is created, so it stays in the
                // list even if CreateServer fails.
                NavisworksLinkStatus newLink = createLink(updatedAbsoluteFilePath, positioning);
                newLink.InitializeId();
                Links.Add(newLink);

                NavisworksServer nwServer = null;
                // On success, views are refreshed before the link status is updated. The failure
                // handling matches Reload.
                if (CoordinationModelDBManagement.CreateServer(m_document, newLink, ref nwServer))
                {
                    CoordinationModelUIApplication.UpdateAllViews(m_document);
                    nwServer.UpdateLinkStatus();
                }
                else if ((nwServer != null) && (nwServer.IsUnloaded))
                {
                    showFailedToOpenErrorDialog(newLink.SavedPath);
                    nwServer.UpdateLinkStatus();
                }
            }
        }

        private NavisworksLinkStatus createLink(string filePath, NavisworksLinkPositionType positioning)
        {
            NavisworksLinkStatus link = new NavisworksLinkStatus();
            link.LinkName = Path.GetFileName(filePath);
            // A rooted path counts as absolute and anything else as relative. A dialog path such
            // as C:\a\b.nwc therefore becomes Absolute.
            link.SavedPathType = Path.IsPathRooted(filePath) ? NavisworksLinkPathType.Absolute : NavisworksLinkPathType.Relative;
            link.SavedPath = filePath;
            link.Status = NavisworksLinkStatusType.NotFound;
            link.FileSize = "";
            link.Positioning = positioning;
            link.InstancesCount = 1;

            // Relative input is resolved against the host document, and the result is what the
            // size lookup and the edit check use.
            link.AbsolutePath = PathUtilities.MakeAbsolutePathFromDocument(m_document, filePath);
            link.IsPathTypeEditable = allowEditingOfPathType(link, m_document);

            // Status and size keep their NotFound and empty defaults when FileInfo or Length
            // throws, for example because the file is missing or the path is empty or invalid. Any
            // exception is swallowed.
            try
            {
                FileInfo fileInfo = new FileInfo(link.AbsolutePath);
                link.SetFormattedSize(fileInfo.Length);
                link.Status = NavisworksLinkStatusType.Loaded;
            }
            catch (Exception) { }

            return link;
        }

        private static void showFailedToOpenErrorDialog(string filePath)
        {
            TaskDialog failedToOpenErrorDialog = new TaskDialog(Resources.String_ErrorDialogTitle);
            // The failing path is placed between two resource fragments, so translations can put
            // text on both sides of it.
            failedToOpenErrorDialog.MainInstruction = Resources.String_FailedToOpenErrorMessagePart1 + filePath + Resources.String_FailedToOpenErrorMessagePart2;
            failedToOpenErrorDialog.AllowCancellation = false;
            failedToOpenErrorDialog.CommonButtons = TaskDialogCommonButtons.Ok;
            failedToOpenErrorDialog.DefaultButton = TaskDialogResult.Ok;
            // Keeps the resource title text without an automatic prefix.
            failedToOpenErrorDialog.TitleAutoPrefix = false;
            failedToOpenErrorDialog.Show();
        }
        #endregion
    }
}
