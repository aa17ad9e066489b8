// Stand-in for the host's FamilySymbol: one type of a loaded family.
namespace Autodesk.Revit.DB
{
    public class FamilySymbol : ElementType
    {
        private ElementId m_familyId = ElementId.InvalidElementId;

        private FamilySymbol() { }

        public Family Family => Document?.GetElement(m_familyId) as Family;

        internal static FamilySymbol Add(Document document, Family family, string name)
        {
            var symbol = new FamilySymbol { m_familyId = family.Id };
            symbol.LoadName(name);
            symbol.AddParameter("Family Name", StorageType.String).Load(family.Name);
            return document.AddElement(symbol, family.Category);
        }
    }
}
