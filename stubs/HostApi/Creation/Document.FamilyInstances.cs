// Stand-in for the host's creation document: places family instances at a point or along a curve.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType) =>
            FamilyInstance.Place(m_doc, new LocationCurve(curve), symbol, level, structuralType);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType) =>
            FamilyInstance.Place(m_doc, new LocationPoint(location), symbol, level, structuralType);
    }
}
