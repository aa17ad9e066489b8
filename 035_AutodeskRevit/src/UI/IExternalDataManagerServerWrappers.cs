/*
 * Links managed IExternalDataManagerServer implementations to the proxy layer in both directions.
 * IExternalDataManagerServerProxy wraps a native server object.
 * IExternalDataManagerServerManagedWrapper exposes a managed server through
 * IExternalDataManagerServerBase: each call converts proxy arguments to public types, calls the
 * server, and converts results back through Module1 helpers.
 * IExternalDataManagerServerInterfaceWrapperCreator registers itself in
 * MapOfManagedWrapperCreators under the IExternalDataManagerServer type, but only once create()
 * has been called. It then builds a managed wrapper for each matching object it is given.
 */
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Parameters;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    partial class IExternalDataManagerServerProxy : IExternalServerProxy, IExternalDataManagerServer
    {
        internal IExternalDataManagerServerProxy(object pNativeWrapper)
            : base(pNativeWrapper as IExternalDataManagerServerNativeWrapper)
        {
        }
        /// <summary>
        /// Yields null when the stored object is not an IExternalDataManagerServerNativeWrapper.
        /// </summary>
        internal IExternalDataManagerServerNativeWrapper getProxyAsIExternalDataManagerServerBase() { return getProxy() as IExternalDataManagerServerNativeWrapper; }
    }

    class IExternalDataManagerServerManagedWrapper : IExternalServerManagedWrapper, IExternalDataManagerServerBase
    {
        internal IExternalDataManagerServerManagedWrapper(IExternalDataManagerServer managedInstance) : base(managedInstance)
        {
        }

        public virtual String GetTitle()
        {
            // The title string passes through unconverted.
            String ret_var = getManagedIExternalDataManagerServer().GetTitle();
            GC.KeepAlive(this);
            return (ret_var);
        }

        public virtual IList<ExternalDataManagerCommandProxy> GetCommands()
        {
            IList<ExternalDataManagerCommandProxy> iExternalDataManagerCommandProxy_ListReturnObject = null;
            // Public command objects from the server are turned into proxies by the conversion
            // below, which fills the null result through its ref argument.
            IList<ExternalDataManagerCommand> iExternalDataManagerCommand_ListReturnObject = getManagedIExternalDataManagerServer().GetCommands();
            iExternalDataManagerCommandProxy_ListReturnObject = null;
            // Each conversion gets a fresh _api_publictype_tag_ilist object.
            _api_publictype_tag_ilist _api_publictype_tag_ilist_Object = new _api_publictype_tag_ilist();
            Module1.convertIGeneralIList_unmanaged_publicTypeToIList(iExternalDataManagerCommand_ListReturnObject, ref iExternalDataManagerCommandProxy_ListReturnObject, _api_publictype_tag_ilist_Object);
            GC.KeepAlive(this);
            return (iExternalDataManagerCommandProxy_ListReturnObject);
        }

        public virtual IList<EntityProxy> GetData(DocumentProxy document)
        {
            IList<EntityProxy> IEntityProxy_ListReturnObject = null;
            Document document_UnmanagedRef = null;
            // The document is converted before the server call because the server works with a
            // Document, not a DocumentProxy.
            Module1.convertDocumentProxyToDocument(document, ref document_UnmanagedRef);
            IList<Entity> IEntity_ListReturnObject = getManagedIExternalDataManagerServer().GetData(document_UnmanagedRef);
            IEntityProxy_ListReturnObject = null;
            _api_publictype_tag_ilist _api_publictype_tag_ilist_Object = new _api_publictype_tag_ilist();
            // Converts the returned Entity list into EntityProxy objects for the caller.
            Module1.convertIGeneralIList_unmanaged_publicTypeToIList(IEntity_ListReturnObject, ref IEntityProxy_ListReturnObject, _api_publictype_tag_ilist_Object);
            GC.KeepAlive(this);
            return (IEntityProxy_ListReturnObject);
        }

        public virtual IList<String> GetReferenceTypeOptions()
        {
            IList<String> String_ListReturnObject = null;
            // Strings need no type change, yet the list is still passed through the same
            // conversion call.
            IList<String> String_ListReturnObject_tmp0 = getManagedIExternalDataManagerServer().GetReferenceTypeOptions();
            String_ListReturnObject = null;
            _api_publictype_tag_ilist _api_publictype_tag_ilist_Object = new _api_publictype_tag_ilist();
            Module1.convertIGeneralIList_unmanaged_publicTypeToIList(String_ListReturnObject_tmp0, ref String_ListReturnObject, _api_publictype_tag_ilist_Object);
            GC.KeepAlive(this);
            return (String_ListReturnObject);
        }

        public virtual IList<String> GetPathTypeOptions()
        {
            IList<String> String_ListReturnObject = null;
            // Same steps as GetReferenceTypeOptions with a different server call.
            IList<String> String_ListReturnObject_tmp1 = getManagedIExternalDataManagerServer().GetPathTypeOptions();
            String_ListReturnObject = null;
            _api_publictype_tag_ilist _api_publictype_tag_ilist_Object = new _api_publictype_tag_ilist();
            Module1.convertIGeneralIList_unmanaged_publicTypeToIList(String_ListReturnObject_tmp1, ref String_ListReturnObject, _api_publictype_tag_ilist_Object);
            GC.KeepAlive(this);
            return (String_ListReturnObject);
        }

        public virtual void OnCommand(DocumentProxy document, String commandName, IList<EntityProxy> rows)
        {
            IList<Entity> IEntity_ListReturnObject = null;
            Document document_UnmanagedRef = null;
            Module1.convertDocumentProxyToDocument(document, ref document_UnmanagedRef);
            IEntity_ListReturnObject = null;
            _api_publictype_tag_ilist _api_publictype_tag_ilist_Object = new _api_publictype_tag_ilist();
            // Here conversion runs the other way: incoming EntityProxy rows become Entity objects
            // before the server sees them.
            Module1.convertIGeneralIList_unmanaged_publicTypeToIList(rows, ref IEntity_ListReturnObject, _api_publictype_tag_ilist_Object);
            getManagedIExternalDataManagerServer().OnCommand(document_UnmanagedRef, commandName, IEntity_ListReturnObject);
            GC.KeepAlive(this);
        }

        public virtual void OnCellDataChanged(DocumentProxy document, String rowId, String columnId, String newValue)
        {
            Document document_UnmanagedRef = null;
            Module1.convertDocumentProxyToDocument(document, ref document_UnmanagedRef);
            // Only the document is converted; row, column and value strings reach the server as
            // given.
            getManagedIExternalDataManagerServer().OnCellDataChanged(document_UnmanagedRef, rowId, columnId, newValue);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns null if m_managedInstance is not an IExternalDataManagerServer.
        /// </summary>
        internal IExternalDataManagerServer getManagedIExternalDataManagerServer() { return m_managedInstance as IExternalDataManagerServer; }
    }

    class IExternalDataManagerServerInterfaceWrapperCreator : InterfaceManagedWrapperCreator
    {
        /// <summary>
        /// Holds the most recently created creator instance.
        /// </summary>
        private static IExternalDataManagerServerInterfaceWrapperCreator s_managedWrapperCreator;
        public static void create()
        {
            // Constructing the creator is what registers it, so the map can serve this type only
            // after this call.
            s_managedWrapperCreator = new IExternalDataManagerServerInterfaceWrapperCreator();
        }
        private IExternalDataManagerServerInterfaceWrapperCreator()
        {
            // Maps the IExternalDataManagerServer type to this creator.
            MapOfManagedWrapperCreators.add(typeof(IExternalDataManagerServer), this);
        }

        public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
        {
            IExternalDataManagerServer castedInterface = interfaceObject as IExternalDataManagerServer;
            // Null, and any object not implementing IExternalDataManagerServer, gets null back
            // instead of a wrapper.
            if (castedInterface != null)
            {
                return (new IExternalDataManagerServerManagedWrapper(castedInterface));
            }
            return (null);
        }
    }
}
