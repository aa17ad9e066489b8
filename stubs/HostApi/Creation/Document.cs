// Stand-in for the host's creation document: places family instances.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        private readonly Autodesk.Revit.DB.Document m_doc;

        internal Document(Autodesk.Revit.DB.Document doc) { m_doc = doc; }

        /// <summary>
        /// An instance of the symbol at the point; in a wall it faces out of the wall and its hand
        /// runs along it.
        /// </summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType)
        {
            var instance = m_doc.AddElement(new FamilyInstance(), symbol.Category);
            instance.Location = new LocationPoint(location);
            instance.ChangeTypeId(symbol.Id);
            instance.Host = host;
            instance.LevelId = host?.LevelId ?? ElementId.InvalidElementId;
            if (host is Wall wall && wall.Location is LocationCurve lc)
            {
                instance.HandOrientation = (lc.Curve.GetEndPoint(1) - lc.Curve.GetEndPoint(0)).Normalize();
                instance.FacingOrientation = wall.Orientation;
            }
            return instance;
        }

        /// <summary>A model curve on the sketch plane; a model line for a line.</summary>
        public ModelCurve NewModelCurve(Curve geometryCurve, SketchPlane sketchPlane)
        {
            ModelCurve curve = geometryCurve is Line ? new ModelLine() : new ModelCurve();
            curve.Location = new LocationCurve(geometryCurve);
            curve.SketchPlane = sketchPlane;
            return m_doc.AddElement(curve);
        }
    }
}
