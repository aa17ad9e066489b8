// Stand-in for the host's ViewType.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Lists fewer members than the host's enum.
    /// </summary>
    public enum ViewType { Undefined = 0, FloorPlan = 1, CeilingPlan = 2, Elevation = 3, ThreeD = 4, Schedule = 5, DrawingSheet = 6, ProjectBrowser = 7, Report = 8, DraftingView = 10, Legend = 11, EngineeringPlan = 115, AreaPlan = 116, Section = 117, Detail = 118, Walkthrough = 120, Rendering = 121 }
}
