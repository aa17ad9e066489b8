// Stand-in for the host's Material: a named material elements and layers refer to.
namespace Autodesk.Revit.DB
{
    public class Material : Element
    {
        private Material() { }

        public static ElementId Create(Document document, string name)
        {
            var material = new Material();
            material.LoadName(name);
            return document.AddElement(material).Id;
        }
    }
}
