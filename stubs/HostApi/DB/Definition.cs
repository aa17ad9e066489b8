// Stand-in for the host's parameter Definition.
namespace Autodesk.Revit.DB
{
    public abstract class Definition
    {
        protected Definition(string name) { Name = name; }
        public string Name { get; }
    }
}
