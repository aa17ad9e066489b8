// Stand-in for the host's ModelPathUtils.

namespace Autodesk.Revit.DB
{
    public static class ModelPathUtils
    {
        public static ModelPath ConvertUserVisiblePathToModelPath(string path) => new FilePath(path);
        public static string ConvertModelPathToUserVisiblePath(ModelPath path) => path?.Path ?? "";

        /// <summary>The path of a cloud model by its region and ids (the stand-in has no cloud to open it from).</summary>
        public static ModelPath ConvertCloudGUIDsToCloudPath(string region, System.Guid projectGuid, System.Guid modelGuid) =>
            new CloudPath("cloud://" + region + "/" + projectGuid + "/" + modelGuid);
    }
}
