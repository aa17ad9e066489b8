// Stand-in for the host's InternalDefinition: the spec of its values.

namespace Autodesk.Revit.DB
{
    public partial class InternalDefinition
    {
        internal ForgeTypeId DataType { get; set; } = new ForgeTypeId();
        public ForgeTypeId GetDataType() => DataType;
    }
}
