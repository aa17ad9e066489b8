// Stand-in for the host's directory of command proxies.
namespace Autodesk.Revit.UI
{
    internal static class ProxyDirectory
    {
        internal static Proxy.UI.RevitCommandIdProxy CreateProxy(string name, uint id) =>
            new Proxy.UI.RevitCommandIdProxy { Name = name, Id = id };
    }
}
