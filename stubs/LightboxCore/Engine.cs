// Stand-in for the change-tracking core library's engine: the client configuration (service
// environment, job timeout, access token) and the repositories of each opened project.
using System;
using System.Collections.Generic;
using LightboxCore.Repository;

namespace LightboxCore
{
    public enum ServiceEnvironment { PRODUCTION }

    public class ForgeAPIConfiguration
    {
        public ServiceEnvironment Environment { get; set; }
        /// <summary>Seconds a job may take before polling gives up.</summary>
        public double Timeout { get; set; } = 5.0;
        public string AccessToken { get; set; }
    }

    public class EngineClient
    {
        public ForgeAPIConfiguration ForgeAPIConfiguration { get; set; }
    }

    public static class Engine
    {
        private class ProjectRepositories
        {
            public readonly ChangesRepository Changes = new ChangesRepository();
            public readonly ReferencesRepository References = new ReferencesRepository();
            public readonly AssociationsRepository Associations = new AssociationsRepository();
        }

        private static readonly Dictionary<string, ProjectRepositories> Projects = new Dictionary<string, ProjectRepositories>();

        public static EngineClient Client { get; set; }

        /// <summary>Opens a project with empty repositories, or keeps the ones it has.</summary>
        public static void OpenProject(string projectId)
        {
            lock (Projects)
            {
                if (!Projects.ContainsKey(projectId))
                {
                    Projects[projectId] = new ProjectRepositories();
                }
            }
        }

        // The repositories of a project that was not opened are null.
        public static IChangesRepository GetChangesRepository(string projectId) => Find(projectId)?.Changes;

        public static IReferencesRepository GetReferencesRepository(string projectId) => Find(projectId)?.References;

        public static IAssociationsRepository GetAssociationsRepository(string projectId) => Find(projectId)?.Associations;

        private static ProjectRepositories Find(string projectId)
        {
            lock (Projects)
            {
                return projectId != null && Projects.TryGetValue(projectId, out ProjectRepositories p) ? p : null;
            }
        }
    }

    public class NucleusInternalServerErrorException : Exception
    {
        public NucleusInternalServerErrorException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class NucleusJobProcessingException : Exception
    {
        public NucleusJobProcessingException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class NucleusJobFailedException : Exception
    {
        public NucleusJobFailedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
