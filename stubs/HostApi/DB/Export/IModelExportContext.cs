// Stand-in for the host's export context: the callbacks a CustomExporter makes while it walks a view.
namespace Autodesk.Revit.DB
{
    public enum RenderNodeAction
    {
        Proceed = 0,
        Skip = 1,
    }

    public interface IModelExportContext
    {
        bool Start();
        void Finish();
        bool IsCanceled();
        RenderNodeAction OnViewBegin(ViewNode node);
        void OnViewEnd(ElementId elementId);
        RenderNodeAction OnElementBegin(ElementId elementId);
        void OnElementEnd(ElementId elementId);
        RenderNodeAction OnInstanceBegin(InstanceNode node);
        void OnInstanceEnd(InstanceNode node);
        RenderNodeAction OnLinkBegin(LinkNode node);
        void OnLinkEnd(LinkNode node);
        RenderNodeAction OnFaceBegin(FaceNode node);
        void OnFaceEnd(FaceNode node);
        void OnLight(LightNode node);
        void OnRPC(RPCNode node);
        void OnMaterial(MaterialNode node);
        void OnPolymesh(PolymeshTopology node);
        RenderNodeAction OnCurve(CurveNode node);
        RenderNodeAction OnPolyline(PolylineNode node);
        RenderNodeAction OnPoint(PointNode node);
        void OnLineSegment(LineSegment node);
        void OnPolylineSegments(PolylineSegments node);
        void OnText(TextNode node);
    }
}
