// Stand-in for the host's workset options of opening and saving: which worksets open, foreign
// (linked) models, and saving as a central model.
namespace Autodesk.Revit.DB
{
    public enum WorksetConfigurationOption { CloseAllWorksets = 0, OpenAllWorksets = 1, OpenLastViewed = 2 }

    public enum OpenForeignOption { Default, CloseAllExceptOwnedSupports }

    public enum SimpleWorksetConfiguration { AllEditable, AllWorksets, LastViewed, AskUserToSpecify }

    public class WorksetConfiguration
    {
        public WorksetConfiguration(WorksetConfigurationOption option) { Option = option; }
        public WorksetConfigurationOption Option { get; }
    }

    public partial class OpenOptions
    {
        private WorksetConfiguration m_worksets = new WorksetConfiguration(WorksetConfigurationOption.OpenLastViewed);

        public OpenForeignOption OpenForeignOption { get; set; }

        public void SetOpenWorksetsConfiguration(WorksetConfiguration config) => m_worksets = config;
    }

    public class WorksharingSaveAsOptions
    {
        public bool SaveAsCentral { get; set; }
        public SimpleWorksetConfiguration OpenWorksetsDefault { get; set; }
    }

    public partial class SaveAsOptions
    {
        private WorksharingSaveAsOptions m_worksharing;

        public void SetWorksharingOptions(WorksharingSaveAsOptions options) => m_worksharing = options;
    }
}
