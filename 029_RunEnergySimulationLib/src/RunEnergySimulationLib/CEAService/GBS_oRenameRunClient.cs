namespace RunEnergySimulationLib.CEAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oRenameRunClient : System.ServiceModel.ClientBase<IGBS_oRenameRun>, IGBS_oRenameRun {
        
        public GBS_oRenameRunClient() {
        }
        
        public GBS_oRenameRunClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oRenameRunClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oRenameRunClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oRenameRunClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oRenameRun(string accessToken, string RunID, string NewTitle, ref string errorInfo, string cultureInfoForMsg) {
            return base.Channel.GBS_oRenameRun(accessToken, RunID, NewTitle, ref errorInfo, cultureInfoForMsg);
        }
    }
}
