/*
 * Calls ICustomFieldServerBridgeCreator.create, either on its own or inside a construct hook that
 * returns h without reading or writing it.
 */
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static void CreateCustomFieldServerBridge()
    {
        ICustomFieldServerBridgeCreator.create();
    }
    internal static ICustomFieldServerBridgeCreatorConstructor* ConstructCustomFieldServerBridgeCreator(ICustomFieldServerBridgeCreatorConstructor* h)
    {
        ICustomFieldServerBridgeCreator.create();
        return h;
    }
}
