// Stand-in for the host's element behind a link of external data: the type element (the link's
// handle) that keeps the ExternalDataType and whether the link is loaded.
namespace Autodesk.Revit.DB
{
    public class ExternalDataLinkType : ElementType
    {
        internal ExternalDataLinkType() { }
        internal ExternalDataType DataType;
        public bool IsLoaded { get; internal set; } = true;
    }
}
