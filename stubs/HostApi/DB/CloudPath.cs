// Stand-in for the host's cloud model paths: "cloud://<region>/<project guid>/<model guid>".
using System;

namespace Autodesk.Revit.DB
{
    public class CloudPath : ModelPath
    {
        private readonly Guid m_project;
        private readonly Guid m_model;

        internal CloudPath(string path) : base(path)
        {
            string[] parts = path.Substring("cloud://".Length).Split('/');
            Region = parts[0];
            m_project = new Guid(parts[1]);
            m_model = new Guid(parts[2]);
        }

        public CloudPath(string region, Guid projectGuid, Guid modelGuid) : this("cloud://" + region + "/" + projectGuid + "/" + modelGuid) { }

        public override string Region { get; }
        public override Guid GetProjectGUID() => m_project;
        public override Guid GetModelGUID() => m_model;
    }

    public partial class ModelPath
    {
        public string GetPath() => Path;
        public virtual string Region => "";
        public virtual Guid GetProjectGUID() => Guid.Empty;
        public virtual Guid GetModelGUID() => Guid.Empty;
    }

    /// <summary>The user working in a single-user cloud model; the stand-in reaches no cloud service, so nobody.</summary>
    public static class ModelUtils
    {
        public static string GetSingleUserModelCurrentSessionOwner(ModelPath modelPath) => string.Empty;
    }

    public enum RelatedFileType { Native }

    public enum RelatedFileResult { Success, Failure }

    /// <summary>Files made from a cloud model's versions: the cloud service needs a signed-in user, so none is made.</summary>
    public static class RelatedFileUtils
    {
        public static RelatedFileResult CreateFileFromCloudVersion(ModelPath cloudPath, ModelPath localPath, bool overwrite, RelatedFileType type, int version) =>
            RelatedFileResult.Failure;
    }
}
