/*
 * Defines an external server that supplies a title, a command list, reference and path type
 * options, and a document's data as extensible storage entities, then receives a named command
 * with entity rows and cell edits addressed by row and column ids.
 */
namespace Autodesk.Revit.UI
{
    public interface IExternalDataManagerServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
        string GetTitle();
        System.Collections.Generic.IList<ExternalDataManagerCommand> GetCommands();
        System.Collections.Generic.IList<Autodesk.Revit.DB.ExtensibleStorage.Entity> GetData(Autodesk.Revit.DB.Document document);
        System.Collections.Generic.IList<string> GetReferenceTypeOptions();
        System.Collections.Generic.IList<string> GetPathTypeOptions();
        void OnCommand(Autodesk.Revit.DB.Document document, string commandName, System.Collections.Generic.IList<Autodesk.Revit.DB.ExtensibleStorage.Entity> rows);
        void OnCellDataChanged(Autodesk.Revit.DB.Document document, string rowId, string columnId, string newValue);
    }
}
