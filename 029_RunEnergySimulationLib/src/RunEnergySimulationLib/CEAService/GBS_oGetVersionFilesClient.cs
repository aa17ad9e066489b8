namespace RunEnergySimulationLib.CEAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oGetVersionFilesClient : System.ServiceModel.ClientBase<IGBS_oGetVersionFiles>, IGBS_oGetVersionFiles {
        
        public GBS_oGetVersionFilesClient() {
        }
        
        public GBS_oGetVersionFilesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetVersionFilesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetVersionFilesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetVersionFilesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oGetVersionFiles(string identifier, ref string errorInfo) {
            return base.Channel.GBS_oGetVersionFiles(identifier, ref errorInfo);
        }
    }
}
