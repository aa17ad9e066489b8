// Stand-in for the host UI framework's debug-mode service: the host's own debug modes.
namespace UIFrameworkServices
{
    public static class DebugModeService
    {
        public static bool isDebugModeEnabled(string name) => Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet(name);
    }
}
