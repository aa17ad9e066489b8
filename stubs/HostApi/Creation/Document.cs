// Stand-in for the host's Creation.Document: makes model elements in a document.
namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document m_doc;
        internal Document(DB.Document doc) { m_doc = doc; }

        public DB.ModelCurve NewModelCurve(DB.Curve geometryCurve, DB.SketchPlane sketchPlane)
        {
            DB.ModelCurve curve = geometryCurve is DB.Line ? new DB.ModelLine() : new DB.ModelCurve();
            curve.Location = new DB.LocationCurve(geometryCurve);
            curve.SketchPlane = sketchPlane;
            return m_doc.AddElement(curve);
        }
    }
}
