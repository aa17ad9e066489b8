// Stand-in for the host's ViewDrafting: a drafting view.
namespace Autodesk.Revit.DB
{
    public class ViewDrafting : View
    {
        protected ViewDrafting() { }
    }
}
