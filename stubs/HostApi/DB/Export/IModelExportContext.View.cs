// Stand-in for the host's IModelExportContext: the callbacks that open and close the export, a view and a link.
namespace Autodesk.Revit.DB
{
    public partial interface IModelExportContext
    {
        void Finish();
        RenderNodeAction OnViewBegin(ViewNode node);
        RenderNodeAction OnLinkBegin(LinkNode node);
    }
}
