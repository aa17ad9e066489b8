// Stand-in for the host's SaveAsOptions.
namespace Autodesk.Revit.DB
{
    public partial class SaveAsOptions : APIObject
    {
        public bool OverwriteExistingFile { get; set; }
        private WorksharingSaveAsOptions m_worksharing;
        public void SetWorksharingOptions(WorksharingSaveAsOptions options) => m_worksharing = options;
    }
}
