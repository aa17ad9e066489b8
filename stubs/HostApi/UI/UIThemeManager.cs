// Stand-in for the host's UIThemeManager.

namespace Autodesk.Revit.UI
{
    public static class UIThemeManager
    {
        public static UITheme CurrentTheme { get; set; } = UITheme.Light;
        public static Autodesk.Revit.DB.Color GetCurrentFrameBackgroundColor() =>
            CurrentTheme == UITheme.Dark ? new Autodesk.Revit.DB.Color(59, 68, 83) : new Autodesk.Revit.DB.Color(238, 238, 238);
    }
}
