// Stand-in for the host's worksharing and cloud members of Document: a local model can be made
// workshared (its worksets kept in the session) and synchronized, which saves it; the cloud members
// need the cloud service, which needs a signed-in, entitled user: the stand-in has none.
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private List<string> m_worksets;

        /// <summary>Models opened here are local files: none is in the cloud.</summary>
        public bool IsModelInCloud => false;

        /// <summary>A workshared model saved here is its own central model.</summary>
        public bool IsCentralModel => IsWorkshared && PathName.Length > 0;

        public bool IsReadOnlyFile => PathName.Length > 0 && File.Exists(PathName) && new FileInfo(PathName).IsReadOnly;

        /// <summary>The stand-in runs no calculations in the background.</summary>
        public bool IsBackgroundCalculationInProgress() => false;

        public bool CanEnableWorksharing() => !IsWorkshared && !IsFamilyDocument;

        public void EnableWorksharing(string worksetNameGridLevel, string worksetName)
        {
            if (!CanEnableWorksharing())
                throw new Exceptions.InvalidOperationException("Worksharing cannot be enabled in this document.");
            m_worksets = new List<string> { worksetNameGridLevel, worksetName };
            IsModified = true;
        }

        public void SynchronizeWithCentral(TransactWithCentralOptions transactOptions, SynchronizeWithCentralOptions syncOptions)
        {
            if (!IsCentralModel)
                throw new Exceptions.InvalidOperationException("The document is not a workshared model with a central model.");
            Save();
            Application.RaiseDocumentSynchronizedWithCentral(this);
        }

        public void SaveAsCloudModel(string accountId, string projectId, string folderId, string modelName)
        {
            if (!EntitlementExternalServiceUtils.GetEntitlementExternalServer().HasCloudModelEntitlement(false))
                throw new Exceptions.InvalidOperationException("Not entitled: the user has no cloud model entitlement.");
        }

        public ModelPath GetCloudModelPath() =>
            throw new Exceptions.InvalidOperationException("The document is not a cloud model.");
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        internal void RaiseDocumentSynchronizedWithCentral(DB.Document doc) =>
            DocumentSynchronizedWithCentral?.Invoke(this, new DB.Events.DocumentSynchronizedWithCentralEventArgs(new EventArgsProxy { Document = doc }));
    }
}
