// Stand-in for a namespace of the visual-programming host's model-element library that 006 imports
// but whose types nothing calls: it needs one type to exist.
namespace Revit.GeometryReferences { internal static class NamespaceAnchor { } }
