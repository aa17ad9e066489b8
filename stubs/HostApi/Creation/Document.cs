// Stand-in for the host's creation document: places family instances.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document m_document;

        internal Document(DB.Document document) { m_document = document; }

        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType) =>
            FamilyInstance.Place(m_document, new LocationCurve(curve), symbol, level, structuralType);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType) =>
            FamilyInstance.Place(m_document, new LocationPoint(location), symbol, level, structuralType);
    }
}
