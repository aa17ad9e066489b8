// Stand-in for the host's half of IExternalDataManagerServerProxy: the seven server calls go
// through the native wrapper to the add-in's server, converting documents, commands and entities.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExtensibleStorage;

namespace Autodesk.Revit.UI
{
    partial class IExternalDataManagerServerProxy
    {
        private IExternalDataManagerServerBase Server =>
            (IExternalDataManagerServerBase)getProxyAsIExternalDataManagerServerBase().Managed;

        public string GetTitle() => Server.GetTitle();

        public IList<ExternalDataManagerCommand> GetCommands() =>
            Server.GetCommands()?.Select(p => new ExternalDataManagerCommand(p)).ToList();

        public IList<Entity> GetData(Document document) =>
            Server.GetData(new DocumentProxy { Document = document })?.Select(p => p.Entity).ToList();

        public IList<string> GetReferenceTypeOptions() => Server.GetReferenceTypeOptions();

        public IList<string> GetPathTypeOptions() => Server.GetPathTypeOptions();

        public void OnCommand(Document document, string commandName, IList<Entity> rows) =>
            Server.OnCommand(new DocumentProxy { Document = document }, commandName, rows?.Select(e => new EntityProxy { Entity = e }).ToList());

        public void OnCellDataChanged(Document document, string rowId, string columnId, string newValue) =>
            Server.OnCellDataChanged(new DocumentProxy { Document = document }, rowId, columnId, newValue);
    }

    /// <summary>Stand-in for the host's view of an external-data-manager server, in proxy types.</summary>
    interface IExternalDataManagerServerBase
    {
        string GetTitle();
        IList<Autodesk.Revit.Proxy.UI.ExternalDataManagerCommandProxy> GetCommands();
        IList<EntityProxy> GetData(DocumentProxy document);
        IList<string> GetReferenceTypeOptions();
        IList<string> GetPathTypeOptions();
        void OnCommand(DocumentProxy document, string commandName, IList<EntityProxy> rows);
        void OnCellDataChanged(DocumentProxy document, string rowId, string columnId, string newValue);
    }
}
