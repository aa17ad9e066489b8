// Stand-in for the host's ModifyConnectionParametersServiceData.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class ModifyConnectionParametersServiceData : System.IDisposable
    {
        internal ModifyConnectionParametersServiceData() { }
        public void Dispose() { }
    }
}
