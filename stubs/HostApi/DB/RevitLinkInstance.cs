// Stand-in for the host's RevitLinkInstance.

namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Element
    {
        internal RevitLinkInstance() { }
        public Document GetLinkDocument() => LinkDocument;
        internal Document LinkDocument { get; set; }
        public Transform GetTotalTransform() => Transform.Identity;
        public Transform GetTransform() => Transform.Identity;
    }
}
