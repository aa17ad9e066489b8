namespace Autodesk.RevitExtractor.Task
{
  /// <summary>
  /// With one process, that process publishes every 2D view and sheet itself.
  /// </summary>
  internal sealed class List2dViewsTask : AbstractTask
  {
    public List2dViewsTask(TaskContext context) : base(context, "List the 2D views to publish.")
    {
    }

    public override bool IsEnabled() => Options.ProcessNum <= 1 && Options.dwfx;

    public override void Run()
    {
      foreach (var view in List2DViewIdsForPublish((_, index) => true))
      {
        Add2DViewInformation(Document.GetElement(view.Key) as Autodesk.Revit.DB.View, view.Value);
      }
    }
  }
}
