// Stand-in for the host's RevitLinkInstance.

namespace Autodesk.Revit.DB
{
    public partial class RevitLinkInstance : Element
    {
        internal RevitLinkInstance() { }
        public Document GetLinkDocument() => LinkDocument ?? (LinkDocument = ReadLinkPath());
        internal Document LinkDocument { get; set; }
        /// <summary>
        /// Both give identity; Revit's give the link's placement.
        /// </summary>
        public Transform GetTotalTransform() => Transform.Identity;
        public Transform GetTransform() => Transform.Identity;
    }
}
