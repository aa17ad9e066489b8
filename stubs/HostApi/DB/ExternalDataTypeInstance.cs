// Stand-in for the host's instance element of a link of external data.
namespace Autodesk.Revit.DB
{
    public class ExternalDataTypeInstance : Element
    {
        internal ExternalDataTypeInstance() { }
    }
}
