using Autodesk.Revit.DB;

namespace RVT2LMV
{
    /// <summary>
    /// Wraps the definition of a parameter, either a Definition or a ForgeTypeId.
    /// </summary>
    public class DefinitionProxy
    {
        public DefinitionProxy(Definition definition)
        {
            Definition = definition;
        }

        public DefinitionProxy(ForgeTypeId typeId)
        {
            TypeId = typeId;
        }

        public Definition Definition { get; }

        public ForgeTypeId TypeId { get; }

        public bool IsForgeTypeId => TypeId != null;

        public string Name => IsForgeTypeId ? TypeId.TypeId : Definition?.Name;
    }
}
