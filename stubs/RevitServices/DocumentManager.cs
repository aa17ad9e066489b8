// Stand-in for the visual-programming host's document services: the model document its nodes work
// on, which the host sets when it opens on a model.
using Autodesk.Revit.DB;

namespace RevitServices.Persistence
{
    public class DocumentManager
    {
        private static readonly DocumentManager s_instance = new DocumentManager();

        private DocumentManager() { }

        public static DocumentManager Instance => s_instance;

        public Document CurrentDBDocument { get; set; }
    }
}
