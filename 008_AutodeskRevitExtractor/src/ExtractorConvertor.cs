/*
 * Runs one extraction from the options: it opens the model, may build a property database, runs
 * the enabled tasks, exports the selected 3D views and finally saves the properties and writes the
 * 2D view list. Start wraps the whole run, so any exception becomes a single error report instead
 * of escaping. Order matters: the database manager is built and registered before the tasks and
 * the 3D export, and it is saved and disposed only after the export has used it. Each report that
 * reaches ReportProgress is kept in Reports and also written out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.ExtractorUtility;
using Autodesk.Revit.DB;
using Autodesk.RevitExtractor.Task;
using log4net;
using Newtonsoft.Json;
using RVT2LMV;

namespace Autodesk.RevitExtractor
{
  /// <summary>
  /// Runs one extraction: opens the model, builds the property database, exports the 3D views into
  /// packages, runs the tasks, and reports each part's status as a JSON line on its output.
  /// </summary>
  public class ExtractorConvertor : Convertor
  {
    private static readonly ILog Log = LogManager.GetLogger(typeof(ExtractorConvertor));
    private readonly ConvertionOptions _options;
    private readonly TextWriter _output;

    public ExtractorConvertor(ConvertionOptions options, TextWriter output)
    {
      _options = options ?? throw new ArgumentNullException(nameof(options));
      _output = output;
    }

    /// <summary>
    /// Program reads this after Start: any report whose Code is "ERROR" makes the process exit with
    /// 1.
    /// </summary>
    public List<StatusReportMsg> Reports { get; } = new List<StatusReportMsg>();

    protected override void ReportProgress(StatusReportMsg report)
    {
      Reports.Add(report);
      // Each report is written as one JSON line, so whatever reads the output can parse the status
      // line by line.
      _output.WriteLine(MessageFactory.ToJson(report));
    }

    public override void Start()
    {
      try
      {
        Run();
        ReportCompleted();
      }
      catch (Exception e)
      {
        Log.Error("Extraction failed.", e);
        // The error code is the exception's own Code when it is an AbstractException, otherwise
        // InternalError.
        ReportError("Extraction failed: " + e.Message, (e as AbstractException)?.Code ?? ErrorCodes.InternalError);
      }
    }

    public override void Stop()
    {
    }

    private void Run()
    {
      if (string.IsNullOrEmpty(_options.RvtPath) || !File.Exists(_options.RvtPath))
        throw new MissingSeedRVTFileException(new FileInfo(_options.RvtPath ?? ""));
      // With no outdir, output goes next to the model file, in the folder of its full path.
      var outdir = _options.outdir ?? Path.GetDirectoryName(Path.GetFullPath(_options.RvtPath));
      Directory.CreateDirectory(outdir);
      var index = new IndexJson(new LocalFileJsonIndexManager(_options.indexJsonFile));
      var document = new Autodesk.Revit.HostStandIn.HostSession().Application.OpenDocumentFile(_options.RvtPath);
      var ipcClient = new IPCClient(string.Format(ConvertionOptions.IPC_PIPE_TEMPLATE, _options.RevitExtractorProcessId));
      var context = new TaskContext(_options, index, document, ipcClient, this);

      var dbFolder = Path.Combine(outdir, "output");
      DbManager dbManager = null;
      // The SQLite property database is built only when both the option and the job file ask for
      // it.
      if (_options.propDb && index.PropertyDbExportToSqlite)
      {
        dbManager = new DbManager(document, _options.RvtPath, dbFolder, index.FilePath, _options.exportInstanceofAttribute, index.GenerateExtendedPropertyDB);
        dbManager.ConstructPropertyDB();
        // Registered so that the 3D export below gets the same manager back from PropDbHospice.
        PropDbHospice.Instance().AddDbManager(document, dbManager);
        Log.Info(dbManager.GetMetricsReport());
      }

      var tasks = new List<AbstractTask>();
      if (_options.propDb && index.PropertyDbExportToUrn)
        tasks.Add(new FdxTask(context));
      // With more than one process the map task is added; otherwise List2dViewsTask, which itself
      // runs only when dwfx is set.
      if (index.Has2DViewing)
        tasks.Add(_options.ProcessNum > 1 ? (AbstractTask)new Map2dViewListTask(context) : new List2dViewsTask(context));
      tasks.Add(new ViewInfoTask(context));
      // Tasks run in the order they were added, skipping those whose IsEnabled is false.
      foreach (var task in tasks.Where(t => t.IsEnabled()))
      {
        Log.Info(task.Description);
        task.Run();
      }

      if (_options.svf && index.Has3DViewing)
        Export3DViews(document, index, dbFolder, PropDbHospice.Instance().GetDbManager(document));
      if (dbManager != null)
      {
        // Saved only after the 3D export, which still uses this manager; then the object id file
        // is reported as the property database part.
        dbManager.SaveProperties(false);
        ReportPartComplete(Path.Combine(dbFolder, ExtractorConstants.ObjectIdsJsonGz), new KeyValuePair<string, string>("role", "PropertyDatabase"));
        dbManager.Dispose();
      }
      // views2d.json is written only when dwfx is set and a task has filled ViewsInformation.
      if (_options.dwfx && context.ViewsInformation.Count > 0)
      {
        var viewsFile = Path.Combine(outdir, "views2d.json");
        File.WriteAllText(viewsFile, JsonConvert.SerializeObject(context.ViewsInformation, Formatting.Indented));
        ReportPartComplete(viewsFile, new KeyValuePair<string, string>("role", "2d"));
      }
    }

    /// <summary>
    /// One package per 3D view that the job selects (all that are no template when it selects none).
    /// </summary>
    private void Export3DViews(Document document, IndexJson index, string dbFolder, IDbManager dbManager)
    {
      // When the job file selects no 3D views, every non-template 3D view is exported; a selection
      // matches either a view's UniqueId or its numeric id.
      var selected = index.Selected3DViewIdsToExport?.Select(id => id.Id.ToString()).ToList();
      var views = new FilteredElementCollector(document).OfClass(typeof(View3D)).Cast<View3D>()
        .Where(v => !v.IsTemplate && (selected == null || selected.Contains(v.UniqueId) || selected.Contains(v.Id.Value.ToString())))
        .ToList();
      foreach (var view in views)
      {
        // A single view writes straight into the output folder; with several, each gets a
        // subfolder named by its UniqueId.
        var folder = views.Count == 1 ? dbFolder : Path.Combine(dbFolder, view.UniqueId);
        using (var exporter = new RevitExporter(document, folder, dbManager, index.GenerateMaster3DViews))
        {
          new CustomExporter(document, exporter).Export(view);
          // Each element the exporter left out becomes a WARNING report, and the export carries
          // on.
          foreach (var message in exporter.Messages)
            ReportPartStatusChanged(new StatusReportMsg { Message = $"Element {message.ElementId} left out: {message.Message}", ErrorCode = message.Code, Code = "WARNING" });
        }
        ReportPartComplete(Path.Combine(folder, "manifest.json"), new KeyValuePair<string, string>("role", "graphics"), new KeyValuePair<string, string>("view", view.Name));
      }
    }
  }
}
