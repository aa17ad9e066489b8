namespace RunEnergySimulationLib.CEAService {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oCreateProject")]
    public interface IGBS_oCreateProject {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oCreateProject/GBS_oCreateProject", ReplyAction="http://tempuri.org/IGBS_oCreateProject/GBS_oCreateProjectResponse")]
        int GBS_oCreateProject(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetChartsURL")]
    public interface IGBS_oGetChartsURL {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetChartsURL/GBS_oGetChartsURL", ReplyAction="http://tempuri.org/IGBS_oGetChartsURL/GBS_oGetChartsURLResponse")]
        bool GBS_oGetChartsURL(string accessToken, string RunID, string cultureInfo, string isSIUnitType, ref string urlReturn, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetProjectInvariants")]
    public interface IGBS_oGetProjectInvariants {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetProjectInvariants/GBS_oGetProjectInvariants", ReplyAction="http://tempuri.org/IGBS_oGetProjectInvariants/GBS_oGetProjectInvariantsResponse")]
        bool GBS_oGetProjectInvariants(string accessToken, string ProjectID, ref string Title, ref string Demo, ref string BuildingTypeIDg, ref string ScheduleID, ref string Latitude, ref string Longitude, ref string WeatherID, ref string ElecCost, ref string FuelCost, ref string CultureInfo, ref string errorInfo, string cultureInfoForMsg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetResultSettingFiles")]
    public interface IGBS_oGetResultSettingFiles {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetResultSettingFiles/GBS_oGetResultSettingFiles", ReplyAction="http://tempuri.org/IGBS_oGetResultSettingFiles/GBS_oGetResultSettingFilesResponse")]
        bool GBS_oGetResultSettingFiles(string accessToken, string cultureInfo, ref string zippedSettingFiles, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetResultSettingVersion")]
    public interface IGBS_oGetResultSettingVersion {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetResultSettingVersion/GBS_oGetResultSettingVersion", ReplyAction="http://tempuri.org/IGBS_oGetResultSettingVersion/GBS_oGetResultSettingVersionResponse")]
        bool GBS_oGetResultSettingVersion(string accessToken, string cultureInfo, ref string version, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetRunEnergySimulationDialogExistingProjectsPage")]
    public interface IGBS_oGetRunEnergySimulationDialogExistingProjectsPage {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogExistingProjectsPage/GBS_oGetRu" +
            "nEnergySimulationDialogExistingProjectsPage", ReplyAction="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogExistingProjectsPage/GBS_oGet" +
            "RunEnergySimulationDialogExistingProjectsPageResponse")]
        string GBS_oGetRunEnergySimulationDialogExistingProjectsPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int maxBytesInResponse);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetRunEnergySimulationDialogUtilityDataPage")]
    public interface IGBS_oGetRunEnergySimulationDialogUtilityDataPage {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogUtilityDataPage/GBS_oGetRu" +
            "nEnergySimulationDialogUtilityDataPage", ReplyAction="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogUtilityDataPage/GBS_oGet" +
            "RunEnergySimulationDialogUtilityDataPageResponse")]
        string GBS_oGetRunEnergySimulationDialogUtilityDataPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int projectId, int maxBytesInResponse);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oNewRun")]
    public interface IGBS_oNewRun {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oNewRun/GBS_oNewRun", ReplyAction="http://tempuri.org/IGBS_oNewRun/GBS_oNewRunResponse")]
        string GBS_oNewRun(string accessToken, string title, int projectId, string zegbXML, ref int runID);
    }

	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GBS_oGetRunEnergySimulationDialogClient : System.ServiceModel.ClientBase<IGBS_oGetRunEnergySimulationDialog>, IGBS_oGetRunEnergySimulationDialog {
		
		public GBS_oGetRunEnergySimulationDialogClient() {
		}
		
		public GBS_oGetRunEnergySimulationDialogClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}
		
		public GBS_oGetRunEnergySimulationDialogClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public GBS_oGetRunEnergySimulationDialogClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public GBS_oGetRunEnergySimulationDialogClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}
		
		public string GBS_oGetRunEnergySimulationDialog(string accessToken, ref string errorInfo, string culture, int maxBytesInResponse) {
			return base.Channel.GBS_oGetRunEnergySimulationDialog(accessToken, ref errorInfo, culture, maxBytesInResponse);
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient : System.ServiceModel.ClientBase<IGBS_oGetRunEnergySimulationDialogExistingProjectsPage>, IGBS_oGetRunEnergySimulationDialogExistingProjectsPage {
		
		public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient() {
		}
		
		public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}
		
		public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}
		
		public string GBS_oGetRunEnergySimulationDialogExistingProjectsPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int maxBytesInResponse) {
			return base.Channel.GBS_oGetRunEnergySimulationDialogExistingProjectsPage(accessToken, ref errorInfo, culture, nToSkip, maxBytesInResponse);
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GBS_oGetRunEnergySimulationDialogUtilityDataPageClient : System.ServiceModel.ClientBase<IGBS_oGetRunEnergySimulationDialogUtilityDataPage>, IGBS_oGetRunEnergySimulationDialogUtilityDataPage {
		
		public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient() {
		}
		
		public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}
		
		public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}
		
		public string GBS_oGetRunEnergySimulationDialogUtilityDataPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int projectId, int maxBytesInResponse) {
			return base.Channel.GBS_oGetRunEnergySimulationDialogUtilityDataPage(accessToken, ref errorInfo, culture, nToSkip, projectId, maxBytesInResponse);
		}
	}
}
