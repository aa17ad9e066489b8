namespace RunEnergySimulationLib.CEAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oGetResultSettingVersionClient : System.ServiceModel.ClientBase<IGBS_oGetResultSettingVersion>, IGBS_oGetResultSettingVersion {
        
        public GBS_oGetResultSettingVersionClient() {
        }
        
        public GBS_oGetResultSettingVersionClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetResultSettingVersionClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetResultSettingVersionClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetResultSettingVersionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oGetResultSettingVersion(string accessToken, string cultureInfo, ref string version, ref string errorInfo) {
            return base.Channel.GBS_oGetResultSettingVersion(accessToken, cultureInfo, ref version, ref errorInfo);
        }
    }
}
