// Stand-in for the host's UISaveAsOptions.

namespace Autodesk.Revit.UI
{
    public class UISaveAsOptions : System.IDisposable
    {
        public bool ShowOverwriteWarning { get; set; }
        public void Dispose() { }
    }
}
