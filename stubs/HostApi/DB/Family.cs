// Stand-in for the host's Family: a loaded family whose types are FamilySymbols.
namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        private Family() { }

        public bool IsInPlace { get; private set; }

        internal static Family Load(Document document, string name, Category category)
        {
            var family = new Family();
            family.LoadName(name);
            return document.AddElement(family, category);
        }
    }
}
