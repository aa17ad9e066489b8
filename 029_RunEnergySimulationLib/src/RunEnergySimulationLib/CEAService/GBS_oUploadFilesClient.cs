namespace RunEnergySimulationLib.CEAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oUploadFilesClient : System.ServiceModel.ClientBase<IGBS_oUploadFiles>, IGBS_oUploadFiles {
        
        public GBS_oUploadFilesClient() {
        }
        
        public GBS_oUploadFilesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oUploadFilesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oUploadFilesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oUploadFilesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oUploadFiles(string accessToken, int runId, string zipFile, ref string errorInfo, string cultureInfoForMsg) {
            return base.Channel.GBS_oUploadFiles(accessToken, runId, zipFile, ref errorInfo, cultureInfoForMsg);
        }
    }
}
