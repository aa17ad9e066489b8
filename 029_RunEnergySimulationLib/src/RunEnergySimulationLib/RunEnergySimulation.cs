/*
 * Shows the run-energy-simulation dialog, seeded with the initial run, project, weather,
 * building-type, schedule and location values. On OK it copies the user's choices into properties
 * that only this class can set. The dialog's document is saved as XML in a cache file per user and
 * process. That file is read before the dialog opens and written again after OK, and ClearCache
 * deletes such files for every process of the user. The binding extensions set size limits,
 * security and a receive timeout for each calling context.
 */
using System;
using System.Collections.Concurrent; 
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

using System.Windows.Forms; 
using System.Xml.Serialization;
using System.ServiceModel; 

using RunEnergySimulationLib.Serialization;
using RunEnergySimulationLib.CEAService; 

namespace RunEnergySimulationLib
{
  public static class XBasicHttpBinding
  {
    /// <summary>
    /// The three extensions set the same size limit and security mode and differ only in receive
    /// timeout: one hour here, seven seconds for API calls, three seconds from the UI. A null
    /// binding is returned unchanged.
    /// </summary>
    public static BasicHttpBinding ConfigureForRunEnergySimulationDialog(this BasicHttpBinding binding, bool bUseHttps)
    {
      if (binding != null)
      {
        // The chained assignment gives the message size and the string-content quota the same
        // 1,500,000,000 limit, so neither rejects a large reply.
        binding.MaxReceivedMessageSize   = 
        binding.ReaderQuotas.MaxStringContentLength = 1500000000;
        // Transport mode requires an https address and None an http one, so the flag must match
        // the scheme of the server URL.
        binding.Security.Mode            = (bUseHttps) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
        binding.ReceiveTimeout           = TimeSpan.FromHours(1);
      }
      return binding;
    }

    public static BasicHttpBinding ConfigureForCeaApi(this BasicHttpBinding binding, bool bUseHttps)
    {
      if (binding != null)
      {
        binding.MaxReceivedMessageSize   = 
        binding.ReaderQuotas.MaxStringContentLength = 1500000000;
        binding.Security.Mode            = (bUseHttps) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
        binding.ReceiveTimeout           = TimeSpan.FromSeconds(7);
      }
      return binding;
    }

    public static BasicHttpBinding ConfigureForCeaApiFromUserInterface(this BasicHttpBinding binding, bool bUseHttps)
    {
      if (binding != null)
      {
        binding.MaxReceivedMessageSize   = 
        binding.ReaderQuotas.MaxStringContentLength = 1500000000;
        binding.Security.Mode            = (bUseHttps) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
        binding.ReceiveTimeout           = TimeSpan.FromSeconds(3);
      }
      return binding;
    }
  }

  public class RunEnergySimulation
  {
    private const int ID_UNDEFINED = -1;

    /// <summary>
    /// Only true is passed on to the dialog; false leaves the dialog's own setting as it is.
    /// </summary>
    public bool SuppressServerSync = false; 

    private RunEnergySimulation() 
    {
      City     = State = string.Empty;
      CacheDir = ServerUrl = AccessKey = UserName = CacheDocFullPath = RunName = ProjectName = City;
      Latitude = Longitude = double.NaN;
      ProjectId = WeatherId = WeatherYear = ID_UNDEFINED;
      SuppressServerSync = false;
    }
 
    /// <summary>
    /// ProjectId starts at -1 and is set only from the dialog after OK. The cache path is built
    /// last because it depends on CacheDir and UserName.
    /// </summary>
    public RunEnergySimulation(string   cacheDir,     string serverUrl
                              ,string   accessKey,    string userName
                              ,string   runName,      string projName
                              ,int      weatherId,    int weatherYear
                              ,int buildingTypeId,    int    scheduleId
                              ,double   latitude,     double longitude
                              )
    {
      this.CacheDir         = cacheDir;
      this.ServerUrl        = serverUrl;
      this.AccessKey        = accessKey;
      this.UserName         = userName;
      this.RunName          = runName;
      this.ProjectName      = projName;
      this.ProjectId        = ID_UNDEFINED;
      this.WeatherId        = weatherId;
      this.WeatherYear      = weatherYear;
      this.BuildingTypeId   = buildingTypeId; 
      this.ScheduleId       = scheduleId;
      this.Latitude         = latitude;
      this.Longitude        = longitude;

      this.SuppressServerSync = false;

      ConstructCacheDocPathAndPattern();
    }

    /// <summary>
    /// Every exception is swallowed. The return value is the DialogResult as an int: 1 for OK, 2
    /// for Cancel, or 0 (None) if an exception is thrown before the dialog closes.
    /// </summary>
    public int ShowDialog()
    {

      DialogResult result = DialogResult.None; 

      try
      {
        // read the user's cache document - if it exists. 
        RunEnergySimulationDialogXml cacheDoc        = ReadCacheDoc(); 

        // A non-blank run name saved in this process's cache replaces the one passed to the
        // constructor.
        if (cacheDoc != null)
          if(!string.IsNullOrWhiteSpace(cacheDoc.RunName))
            RunName  = cacheDoc.RunName; 

        // Both names are cut down to base names, losing any "(N)" index and invalid characters,
        // before the dialog sees them.
        RunName     = CeaNamingConvention.BaseName(RunName);
        ProjectName = CeaNamingConvention.BaseName(ProjectName);

        using(var form = new RunEnergySimulationDialog(ServerUrl, AccessKey
                                                      , RunName, ProjectName
                                                      , WeatherId, WeatherYear
                                                      , BuildingTypeId, ScheduleId
                                                      , Latitude, Longitude))
        {
          if (this.SuppressServerSync)
            form.SuppressServerSync = true; 

          // The cached document, which may be null, seeds the dialog, and on OK the dialog's
          // document is written back.
          form.Document = cacheDoc; 

          Application.EnableVisualStyles(); 

          result       = form.ShowDialog();
          if (DialogResult.OK == result)
          {
            // A failed cache write is ignored, so the dialog values are still copied.
            WriteCacheDoc(form.Document);
            CopyDialogValues(form);
          }
        }
      }
      catch
      { }
      return (int)result;
    }

    /// <summary>
    /// Deletes this user's cache files for every process id, in subfolders too. A file that cannot
    /// be deleted is skipped, but an error while listing CacheDir reaches the caller.
    /// </summary>
    public void ClearCache()
    {
      foreach (string filePath in Directory.GetFiles(CacheDir, CacheDocPattern, SearchOption.AllDirectories))
      {
        try
        {
          File.Delete(filePath);
        }
        catch
        { }
      }
    }


    public string CacheDir { get; private set; }
    public string ServerUrl { get; private set; }
    public string UserName { get; private set; }
    public string RunName { get; private set; }
    public string ProjectName { get; private set; }
    public int ProjectId { get; private set; }
    public int WeatherId { get; private set; }
    public int WeatherYear { get; private set; }
    public string City { get; private set; }
    public string State { get; private set; }
    public double Latitude { get; private set; }
    public double Longitude { get; private set; }
    public bool UpdateRevitModel { get; private set; }
    public string AccessKey { get; private set; }
    public string UtilityDataId { get; private set; }
    public int BuildingTypeId { get; private set; }
    public int ScheduleId { get; private set; }
    public string BuildingTypeLocalizedName { get; private set; }
    public string ScheduleLocalizedName { get; private set; }
    #region Helpers
    private void CopyDialogValues(RunEnergySimulationDialog dialog)
    {
      RunName           = dialog.RunName;
      ProjectId         = dialog.ProjectId;
      ProjectName       = dialog.ProjectName;
      WeatherId         = dialog.ProjectWeatherId;
      WeatherYear       = dialog.ProjectWeatherYear;
      City              = dialog.ProjectCity;
      State             = dialog.ProjectState;
      Latitude          = dialog.ProjectLatitude;
      Longitude         = dialog.ProjectLongitude;
      // An absent utility data id becomes an empty string, not null.
      UtilityDataId     = (!dialog.ProjectUtilityDataId.HasValue) ? string.Empty : dialog.ProjectUtilityDataId.ToString();
      UpdateRevitModel  = dialog.UpdateRevitModel;
      BuildingTypeId    = dialog.ProjectBuildingTypeId;
      ScheduleId        = dialog.ProjectScheduleId;
      BuildingTypeLocalizedName = dialog.PojectBuildingTypeLocalizedName;
      ScheduleLocalizedName     = dialog.PojectScheduleLocalizedName;
    }

    /// <summary>
    /// For user "u1" in process 4120, the path is CacheDir\RunEnergySimulation.u1.4120.xml and the
    /// pattern is RunEnergySimulation.u1.*.xml. So each process reads only its own cache, while
    /// ClearCache matches all of them.
    /// </summary>
    private void ConstructCacheDocPathAndPattern()
    {
      StringBuilder builderPattern = new StringBuilder(); 
      builderPattern.Append("RunEnergySimulation.");
      builderPattern.Append(UserName);
      builderPattern.Append(".");
      var commonXmlDocNameWithoutId = builderPattern.ToString(); 

      builderPattern.Append(Process.GetCurrentProcess().Id);
      builderPattern.Append(".xml");
      CacheDocFullPath = Path.Combine(CacheDir, builderPattern.ToString());

      builderPattern.Clear();
      builderPattern.Append(commonXmlDocNameWithoutId);
      builderPattern.Append("*.xml");
      CacheDocPattern  = builderPattern.ToString();
    }

    private string CacheDocPattern { get; set; }
    private string CacheDocFullPath { get; set; }

    /// <summary>
    /// A missing, unreadable or undeserializable file gives null, so a bad cache is treated like no
    /// cache.
    /// </summary>
    private RunEnergySimulationDialogXml ReadCacheDoc()
    {
      RunEnergySimulationDialogXml doc = null;
      if (File.Exists(CacheDocFullPath))
      {
        try
        {
          using (var sr = new StreamReader(CacheDocFullPath))
          {
            var readerSettings = new System.Xml.XmlReaderSettings();
            using (var xr = System.Xml.XmlReader.Create(sr, readerSettings))
            {
              var s = new XmlSerializer(typeof(RunEnergySimulationDialogXml));
              doc = s.Deserialize(xr) as RunEnergySimulationDialogXml;
            }
          }
        }
        catch
        {
          doc = null;
        }
      }
      return doc;
    }

    /// <summary>
    /// Overwrites this process's cache file, and any I/O or serialization error is ignored.
    /// </summary>
    private void WriteCacheDoc(RunEnergySimulationDialogXml doc)
    {
      try
      {
        using (var sr = new StreamWriter(CacheDocFullPath))
        {
          // Entitize writes new-line characters that XML parsing would normalize as character
          // references, so they survive the round trip through ReadCacheDoc.
          var writerSettings = new System.Xml.XmlWriterSettings { Indent = true, NewLineHandling = System.Xml.NewLineHandling.Entitize };
          using (var xr = System.Xml.XmlWriter.Create(sr, writerSettings))
          {
            var s = new XmlSerializer(typeof(RunEnergySimulationDialogXml));
            s.Serialize(xr, doc);
          }
        }
      }
      catch
      { }
    }
    #endregion Helpers
  }
}
