// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.Exceptions: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
    public partial class ArgumentNullExceptionProxy : Autodesk.Revit.Exceptions.ArgumentNullException
    {
        public ArgumentNullExceptionProxy(FunctionIdProxy id, string paramName, string message) : base(id, message, paramName) { }
    }
    public partial class FunctionIdProxy : Autodesk.Revit.Exceptions.FunctionId
    {
        public FunctionIdProxy(string file, int line, string function) : base(file, line, function) { }
    }
}
