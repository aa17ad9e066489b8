/*
 * Revit external server for the modify-connection-parameters service: given a document and a
 * connection Guid, it finds the matching StructuralConnectionHandler element and opens its
 * parameter pages. The Guid is first mapped through the document's steel attachment link; if that
 * gives no element, the linked Advance Steel object is read by handle and, when it is a
 * subelement, the Guid of its owning connection is used. Units are copied to the Advance Steel
 * database before display. A non-zero window handle gets modal pages embedded in that window,
 * otherwise a modeless handler is registered with the modeless manager and kept in a field.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.SteelConnectionsDB;
using Autodesk.SteelConnectionsDB.Utils;
using Autodesk.AdvanceSteel.DotNetRoots.Units;

namespace Autodesk.SteelConnectionsUI
{
    internal class ModifyConnectionParametersServer : IModifyConnectionParametersServer, IExternalServer
    {
        Guid _serverGuid = new Guid("D81402F0-E558-4434-89A8-30EC1F52A4D0");
        /// <summary>
        /// Modeless handler from the latest call; at most one is kept, and the next call replaces
        /// it.
        /// </summary>
        private SteelConnectionPagesHandlerModeless _scphModeless;

        public bool ModifyConnectionParameters(ModifyConnectionParametersServiceData data)
        {
            try
            {
                SteelDwgServices steelDwgServices = SteelDwgServices.Instance;

                // Just to make sure: we do not want two UIHandlers
                if (_scphModeless != null)
                {
                    // The earlier modeless dialog is closed before a new one can be created.
                    _scphModeless.ForceCloseDialog();
                    _scphModeless = null;
                }

                Document document = data.Document;
                Guid uid = data.ConnectionUid;
                Autodesk.Revit.DB.ElementId elementId = Autodesk.Revit.DB.ElementId.InvalidElementId;
                
                SteelAttDocument attDoc = SteelModelManager.Instance.GetAttachments(document);
                if (attDoc != null)
                {
                    RvtExtLink idLink = attDoc.RevitLink;
                    // InvalidElementId here means the Guid has no direct Revit element.
                    elementId = idLink.GetRevitId(uid);

                    // could be a sub element / other element selected (like an assembly)
                    if (elementId == ElementId.InvalidElementId)
                    {
                        string extHandle = idLink.GetExtHandle(uid);
                        if (!string.IsNullOrWhiteSpace(extHandle))
                        {
                            // The Advance Steel object is read inside a FabricationTransaction
                            // that is committed once the read is done.
                            using (FabricationTransaction transaction = new FabricationTransaction(document, true, "get AS element info"))
                            {
                                Autodesk.AdvanceSteel.CADAccess.FilerObject asObj = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(extHandle);
                                Guid guid = Guid.Empty;
                                // When true, IsSubelement fills guid with the Guid of the
                                // connection that owns the object.
                                if (SteelModelUtilities.IsSubelement(asObj, ref guid))
                                {
                                    elementId = idLink.GetRevitId(guid); // sub element or assembly should link to the same guid as main connection
                                }
                                transaction.Commit();
                            }
                        }
                    }
                }

                Element element = document.GetElement(elementId);

                // An id that is still invalid, or an element of another kind, skips all display
                // and falls through to return true.
                if (element != null && element is StructuralConnectionHandler)
                {
                    StructuralConnectionHandler connection = Autodesk.SteelConnectionsDB.Utils.SteelModelUtilities.To<StructuralConnectionHandler>(element);
                    // Update units
                    UnitsSet currentUnitsSet = UnitsTransform.GetUnitsSet(document);
                    // The Revit document's units are set on the current Advance Steel database so
                    // the pages show values in the same units.
                    if (currentUnitsSet != null)
                    {
                        Autodesk.AdvanceSteel.DocumentManagement.Document asCurrentDocument = Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.GetCurrentDocument();
                        if (asCurrentDocument != null)
                        {
                            using (Autodesk.AdvanceSteel.DocumentManagement.OpenDatabase database = asCurrentDocument.CurrentDatabase)
                            {
                                if (database != null)
                                {
                                    database.Units = currentUnitsSet;
                                }
                            }
                        }
                    }

                    IntPtr windowHandle = data.GetWindowHandle();

                    // A host window means the pages are embedded in it modally; without one the
                    // modeless path is used.
                    if (windowHandle != IntPtr.Zero)
                    {
                        SteelConnectionPagesHandlerModal connectionPagesModal = new SteelConnectionPagesHandlerModal(document, uid, connection, windowHandle);
                        connectionPagesModal.DisplayConnectionPages();
                    }
                    else
                    {
                        _scphModeless = new SteelConnectionPagesHandlerModeless(document, uid, connection);
                        if (data.ModelessManager != null)
                        {
                            Guid modelessID = data.ModelessManager.RegisterUI(_scphModeless);
                            // An empty Guid means registration failed, so the pages are not shown,
                            // though _scphModeless still holds the new handler.
                            if (modelessID != Guid.Empty)
                            {
                                _scphModeless.ModelessID = modelessID;
                                _scphModeless.ModelessUIManager = data.ModelessManager;
                                _scphModeless.DisplayConnectionPages();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Returns true on every path, including after an exception.
            return true;
        }

        public string GetDescription()
        {
            return "ModifyConnectionParametersServer";
        }

        public string GetName()
        {
            return "ModifyConnectionParametersServer";
        }

        public Guid GetServerId()
        {
            // A fixed Guid, so OnStartup can make this server the active one by its id.
            return _serverGuid;
        }

        public ExternalServiceId GetServiceId()
        {
            return ExternalServices.BuiltInExternalServices.ModifyConnectionParametersService;
        }

        public string GetVendorId()
        {
            return "JALRANIX";
        }
    }
}
