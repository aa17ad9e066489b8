// Stand-in for the host's StructuralSettings.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class StructuralSettings : System.IDisposable
    {
        internal StructuralSettings() { }
        public void Dispose() { }
    }
}
