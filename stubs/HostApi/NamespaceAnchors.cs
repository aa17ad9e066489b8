// Stand-in for host namespaces that the project's files import but whose types nothing calls:
// each needs one type to exist.
namespace Autodesk.Revit.DB.Parameters { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.DB.Structure.StructuralSections { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.DB.Analysis { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.DB.Plumbing { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.DB.Electrical { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.DB.DirectContext3D { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.Utility { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.Exceptions.ExceptionReason { internal static class NamespaceAnchor { } }
namespace Autodesk.Revit.DB.Structure.StructuralSettings { internal static class NamespaceAnchor { } }
