// Stand-in for the host's SaveAsOptions.
namespace Autodesk.Revit.DB
{
    public class SaveAsOptions : APIObject
    {
        public bool OverwriteExistingFile { get; set; }
    }
}
