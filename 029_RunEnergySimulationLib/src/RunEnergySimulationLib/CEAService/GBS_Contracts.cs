/*
 * Declares WCF service contracts for a remote service, with one interface per operation. Each
 * operation's request and reply action strings are fixed by its attribute. Only the run-listing
 * contract has a client class here. That client forwards each call through a channel that
 * ClientBase builds from the binding and endpoint address it is given.
 */
namespace RunEnergySimulationLib.CEAService {
    using System;
    
    /// <summary>
    /// ConfigurationName is the contract name that endpoint entries in the application
    /// configuration use to refer to this contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetLatestCeaVersion")]
    public interface IGBS_oGetLatestCeaVersion {
        
        /// <summary>
        /// Action and ReplyAction must match the service's strings exactly, or the message is not
        /// routed to this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetLatestCeaVersion/GBS_oGetLatestCeaVersion", ReplyAction="http://tempuri.org/IGBS_oGetLatestCeaVersion/GBS_oGetLatestCeaVersionResponse")]
        string GBS_oGetLatestCeaVersion(string accessToken, string appIdentity, string localeIdentifier, ref string errorInfo);
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetRunEnergySimulationDialog")]
    public interface IGBS_oGetRunEnergySimulationDialog {
        
        /// <summary>
        /// The ref errorInfo is sent with the request and read back from the reply, so the service
        /// can return an error text next to the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetRunEnergySimulationDialog/GBS_oGetRunEnergySimulationDialog", ReplyAction="http://tempuri.org/IGBS_oGetRunEnergySimulationDialog/GBS_oGetRunEnergySimulationDialogResponse")]
        string GBS_oGetRunEnergySimulationDialog(string accessToken, ref string errorInfo, string culture, int maxBytesInResponse);
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetVersionFiles")]
    public interface IGBS_oGetVersionFiles {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetVersionFiles/GBS_oGetVersionFiles", ReplyAction="http://tempuri.org/IGBS_oGetVersionFiles/GBS_oGetVersionFilesResponse")]
        string GBS_oGetVersionFiles(string identifier, ref string errorInfo);
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oListRuns")]
    public interface IGBS_oListRuns {
        
        /// <summary>
        /// This operation has no errorInfo parameter, so its failures reach the caller only as
        /// exceptions from the channel.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oListRuns/GBS_oListRuns", ReplyAction="http://tempuri.org/IGBS_oListRuns/GBS_oListRunsResponse")]
        string GBS_oListRuns(string accessToken, int projectId);
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oRenameRun")]
    public interface IGBS_oRenameRun {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oRenameRun/GBS_oRenameRun", ReplyAction="http://tempuri.org/IGBS_oRenameRun/GBS_oRenameRunResponse")]
        bool GBS_oRenameRun(string accessToken, string RunID, string NewTitle, ref string errorInfo, string cultureInfoForMsg);
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oUploadFiles")]
    public interface IGBS_oUploadFiles {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oUploadFiles/GBS_oUploadFiles", ReplyAction="http://tempuri.org/IGBS_oUploadFiles/GBS_oUploadFilesResponse")]
        bool GBS_oUploadFiles(string accessToken, int runId, string zipFile, ref string errorInfo, string cultureInfoForMsg);
    }
    
    /// <summary>
    /// The debugger steps over this class's members instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GBS_oListRunsClient : System.ServiceModel.ClientBase<IGBS_oListRuns>, IGBS_oListRuns {
        
        /// <summary>
        /// The binding and address come from the caller, not from endpoint configuration.
        /// </summary>
        public GBS_oListRunsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oListRuns(string accessToken, int projectId) {
            // ClientBase creates Channel on first use and opens it if it is not open yet.
            return base.Channel.GBS_oListRuns(accessToken, projectId);
        }
    }
}
