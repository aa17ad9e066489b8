// Stand-in for the host's Document: its creation document and regeneration.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        public Creation.Document Create => new Creation.Document(this);

        /// <summary>The stand-in keeps no derived geometry to bring up to date: faces are worked out when asked for.</summary>
        public void Regenerate() => CheckModifiable();

    }
}
