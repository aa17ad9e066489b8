/*
 * Triggers IExternalDataManagerServerBridgeCreator.create, either directly or from a construct
 * hook that passes its pointer argument back unchanged.
 */
using Autodesk.Revit.Proxy.UI;
internal unsafe partial class Module1
{
    internal static void CreateExternalDataManagerServerBridge()
    {
        IExternalDataManagerServerBridgeCreator.create();
    }
    internal static IExternalDataManagerServerBridgeCreatorConstructor* ConstructExternalDataManagerServerBridgeCreator(IExternalDataManagerServerBridgeCreatorConstructor* h)
    {
        IExternalDataManagerServerBridgeCreator.create();
        return h;
    }
}
