namespace RunEnergySimulationLib.CEAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oGetLatestCeaVersionClient : System.ServiceModel.ClientBase<IGBS_oGetLatestCeaVersion>, IGBS_oGetLatestCeaVersion {
        
        public GBS_oGetLatestCeaVersionClient() {
        }
        
        public GBS_oGetLatestCeaVersionClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetLatestCeaVersionClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetLatestCeaVersionClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetLatestCeaVersionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oGetLatestCeaVersion(string accessToken, string appIdentity, string localeIdentifier, ref string errorInfo) {
            return base.Channel.GBS_oGetLatestCeaVersion(accessToken, appIdentity, localeIdentifier, ref errorInfo);
        }
    }
}
