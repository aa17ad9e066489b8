/*
 * Runs the static create routine of ICustomFieldPropertiesBridgeCreator, either directly or from a
 * construct hook that returns its pointer untouched.
 */
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static void CreateCustomFieldPropertiesBridge()
    {
        ICustomFieldPropertiesBridgeCreator.create();
    }
    internal static ICustomFieldPropertiesBridgeCreatorConstructor* ConstructCustomFieldPropertiesBridgeCreator(ICustomFieldPropertiesBridgeCreatorConstructor* h)
    {
        ICustomFieldPropertiesBridgeCreator.create();
        // h is handed back exactly as received; nothing is written through it.
        return h;
    }
}
