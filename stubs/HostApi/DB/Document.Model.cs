// Stand-in for the host's Document: regeneration.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>The stand-in keeps no derived geometry to bring up to date: faces are worked out when asked for.</summary>
        public void Regenerate() => CheckModifiable();
    }
}
