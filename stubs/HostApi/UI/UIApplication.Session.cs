// Stand-in for the host's one running UI application, as the host's own UI libraries reach it
// (their services have no application handed to them): the UI application last started.
namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        public static UIApplication Session { get; private set; }
    }
}
