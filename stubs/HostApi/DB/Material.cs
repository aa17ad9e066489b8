// Stand-in for the host's Material: a named material whose properties are its parameters.
namespace Autodesk.Revit.DB
{
    public class Material : Element
    {
        protected Material() { }

        public static ElementId Create(Document document, string name)
        {
            var material = document.AddElement(new Material());
            material.LoadName(name);
            return material.Id;
        }
    }
}
