// Stand-in for the host's FamilySymbol: a type of a family the host's user loads.
namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol
    {
        internal static FamilySymbol Add(Document document, Family family, string name)
        {
            var symbol = new FamilySymbol { FamilyId = family.Id, Category = family.Category };
            symbol.LoadName(name);
            symbol.AddParameter("Family Name", StorageType.String).Load(family.Name);
            return document.AddElement(symbol);
        }
    }
}
