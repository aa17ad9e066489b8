// Stand-in for the host's ModelPathUtils.

namespace Autodesk.Revit.DB
{
    public static class ModelPathUtils
    {
        public static ModelPath ConvertUserVisiblePathToModelPath(string path) => new FilePath(path);
        public static string ConvertModelPathToUserVisiblePath(ModelPath path) => path?.Path ?? "";
        public static bool IsValidUserVisibleFullServerPath(string path) => false;
    }
}
