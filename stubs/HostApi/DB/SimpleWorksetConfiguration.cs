// Stand-in for the host's SimpleWorksetConfiguration.

namespace Autodesk.Revit.DB
{
    public enum SimpleWorksetConfiguration { AllWorksets, AllEditable, LastViewed, AskUserToSpecify }
}
