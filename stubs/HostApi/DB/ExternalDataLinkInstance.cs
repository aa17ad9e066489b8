// Stand-in for the host's placed instance of a link of external data: an element of the link's
// type, placed by the transform the type held when it was placed.
namespace Autodesk.Revit.DB
{
    public class ExternalDataLinkInstance : Element
    {
        internal ExternalDataLinkInstance() { }
        public Transform Transform { get; internal set; }
    }
}
