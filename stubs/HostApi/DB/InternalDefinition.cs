// Stand-in for the host's InternalDefinition: the definition of a parameter held by an element.
namespace Autodesk.Revit.DB
{
    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name) : base(name) { }

        internal ForgeTypeId DataType { get; set; } = new ForgeTypeId();

        public ForgeTypeId GetDataType() => DataType;
    }
}
