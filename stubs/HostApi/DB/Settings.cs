// Stand-in for the host's Settings: the document's categories.

namespace Autodesk.Revit.DB
{
    public class Settings
    {
        internal Settings() { }

        public Categories Categories { get; } = new Categories();
    }

    public partial class Document
    {
        public Settings Settings { get; } = new Settings();
    }
}
