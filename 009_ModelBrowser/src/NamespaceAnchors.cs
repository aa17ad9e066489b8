// Namespaces of this add-in that its files import but whose other classes this part does not hold:
// each needs one type to exist.
namespace ModelBrowser.Models { internal static class NamespaceAnchor { } }
namespace ModelBrowser.Users { internal static class NamespaceAnchor { } }
namespace ModelBrowser.Helpers.Telemetry { internal static class NamespaceAnchor { } }
namespace ModelBrowserAdp { internal static class NamespaceAnchor { } }
