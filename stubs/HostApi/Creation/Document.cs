// Stand-in for the host's Document.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        private readonly Autodesk.Revit.DB.Document m_doc;
        internal Document(Autodesk.Revit.DB.Document doc) { m_doc = doc; }

        public ModelCurve NewModelCurve(Curve geometryCurve, SketchPlane sketchPlane) =>
            m_doc.AddElement(new ModelCurve { Location = new LocationCurve(geometryCurve), SketchPlane = sketchPlane });
    }
}
