using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.ExtractorUtility;
using Autodesk.Revit.DB;
using log4net;

namespace Autodesk.RevitExtractor.Task
{
  /// <summary>
  /// One step of the extraction, run on the open model when IsEnabled says so.
  /// </summary>
  public abstract class AbstractTask
  {
    protected AbstractTask(TaskContext context, string description)
    {
      Context = context ?? throw new ArgumentNullException(nameof(context));
      Description = description;
      Log = LogManager.GetLogger(GetType());
    }

    public TaskContext Context { get; }

    public string Description { get; }

    protected ILog Log { get; }

    protected ConvertionOptions Options => Context.Options;

    protected IndexJson IndexJSON => Context.IndexJSON;

    protected Document Document => Context.Document;

    public abstract bool IsEnabled();

    public abstract void Run();

    protected void ReportPartStatusChanged(StatusReportMsg msg)
    {
      Context.Convertor.ReportPartStatusChanged(msg);
    }

    /// <summary>
    /// The sheets and 2D views to publish, in id order, with their names: those the job file selects,
    /// or else every sheet and every plan, section, elevation and drafting view that is no template.
    /// </summary>
    protected IEnumerable<KeyValuePair<ElementId, string>> List2DViewIdsForPublish(Func<KeyValuePair<ElementId, string>, int, bool> predicate)
    {
      var selected = IndexJSON.Selected2DViewIdsToExport?.Select(id => id.Id.ToString()).ToList();
      return new FilteredElementCollector(Document).OfClass(typeof(View)).Cast<View>()
        .Where(v => !v.IsTemplate && (v is ViewSheet || v is ViewPlan || v is ViewDrafting || v.ViewType == ViewType.Section || v.ViewType == ViewType.Elevation))
        .Where(v => selected == null || selected.Contains(v.UniqueId) || selected.Contains(v.Id.Value.ToString()))
        .OrderBy(v => v.Id.Value)
        .Select(v => new KeyValuePair<ElementId, string>(v.Id, v.Name))
        .Where(predicate)
        .ToList();
    }

    protected void Add2DViewInformation(View view, string name)
    {
      if (view == null)
        return;
      Context.ViewsInformation.Add(new ExtractorToolkitInterop.View2DInformation
      {
        Id = view.Id.Value,
        UniqueId = view.UniqueId,
        Name = name,
      });
    }
  }
}
