// Stand-in for the host's bridge creators: the native side calls create() once to join the
// managed servers of an interface. Only the external-data-manager interface has a managed
// wrapper in the project; the other interfaces have nothing to join.
namespace Autodesk.Revit.Proxy.UI
{
    public static class IExternalDataManagerServerBridgeCreator
    {
        public static void create() => Autodesk.Revit.UI.IExternalDataManagerServerInterfaceWrapperCreator.create();
    }
}

namespace Autodesk.Revit.Proxy.DB
{
    public static class ICustomFieldPropertiesBridgeCreator { public static void create() { } }
    public static class ICustomFieldServerBridgeCreator { public static void create() { } }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
    public static class IHoleDefinitionServerBridgeCreator { public static void create() { } }
    public static class IModifyConnectionParametersServerBridgeCreator { public static void create() { } }
    public static class IModifyConnectionRangesServerBridgeCreator { public static void create() { } }
    public static class IStructuralConnectionsProviderBridgeCreator { public static void create() { } }
    public static class IStructuralSectionsServerBridgeCreator { public static void create() { } }
}
