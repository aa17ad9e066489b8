// Stand-in for the host's Family: a family the host's user loads into the model.
namespace Autodesk.Revit.DB
{
    public partial class Family
    {
        internal static Family Load(Document document, string name, Category category)
        {
            var family = new Family { Category = category };
            family.LoadName(name);
            return document.AddElement(family);
        }
    }
}
