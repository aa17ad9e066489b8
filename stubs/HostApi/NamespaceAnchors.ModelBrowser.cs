// Stand-in for host namespaces that the home screen's files import but whose types nothing calls:
// each needs one type to exist.
namespace Autodesk.RevitApplicationHome.Utilities { internal static class NamespaceAnchor { } }
