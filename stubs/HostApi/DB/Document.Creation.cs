// Stand-in for the host's Document, its creation document.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        public Autodesk.Revit.Creation.Document Create => new Autodesk.Revit.Creation.Document(this);
    }
}
