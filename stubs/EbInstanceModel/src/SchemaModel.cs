// Stand-in for the early-binding instance model library: the schemas it knows by name.
namespace SchemaModel
{
    /// <summary>A schema a file may name in FILE_SCHEMA; the name is also the namespace and assembly of its classes.</summary>
    public enum RegisteredSchema
    {
        IFC2X3
    }
}
