/*
 * Defines an external server whose undo and redo calls take a document and a Guid.
 */
namespace Autodesk.Revit.DB.ExternalService
{
    public interface IGenericRepoHelperServer : IExternalServer
    {
        void Undo(Autodesk.Revit.DB.Document doc, System.Guid id);
        void Redo(Autodesk.Revit.DB.Document doc, System.Guid id);
    }
}
