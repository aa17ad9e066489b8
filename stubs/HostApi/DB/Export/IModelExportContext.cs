// Stand-in for the host's IModelExportContext.

namespace Autodesk.Revit.DB
{
    public partial interface IModelExportContext
    {
        bool Start();
        bool IsCanceled();
        void OnViewEnd(ElementId elementId);
        RenderNodeAction OnElementBegin(ElementId elementId);
        void OnElementEnd(ElementId elementId);
        RenderNodeAction OnFaceBegin(FaceNode node);
        void OnFaceEnd(FaceNode node);
        RenderNodeAction OnInstanceBegin(InstanceNode node);
        void OnInstanceEnd(InstanceNode node);
        void OnLinkEnd(LinkNode node);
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
