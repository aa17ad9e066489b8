// Stand-in for the host's FamilySymbol: a type of a loaded family.
namespace Autodesk.Revit.DB
{
    public class FamilySymbol : ElementType
    {
        protected FamilySymbol() { }

        internal static FamilySymbol Create(Document document, string name, Category category)
        {
            var symbol = document.AddElement(new FamilySymbol(), category);
            symbol.LoadName(name);
            return symbol;
        }
    }
}
