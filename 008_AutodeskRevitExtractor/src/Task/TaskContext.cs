using System.Collections.Generic;
using Autodesk.ExtractorUtility;
using Autodesk.Revit.DB;

namespace Autodesk.RevitExtractor.Task
{
  /// <summary>
  /// What the tasks of one run share: the options, the job file, the open model, the channel to the
  /// other processes, the 2D views found so far and where status goes.
  /// </summary>
  public class TaskContext
  {
    public TaskContext(ConvertionOptions options, IndexJson indexJson, Document document, IPCClient ipcClient, Convertor convertor)
    {
      Options = options;
      IndexJSON = indexJson;
      Document = document;
      IPCClient = ipcClient;
      Convertor = convertor;
    }

    public ConvertionOptions Options { get; }

    public IndexJson IndexJSON { get; }

    public Document Document { get; }

    public IPCClient IPCClient { get; }

    public Convertor Convertor { get; }

    public List<ExtractorToolkitInterop.View2DInformation> ViewsInformation { get; } = new List<ExtractorToolkitInterop.View2DInformation>();

    public IEnumerable<ExtractorToolkitInterop.View2DInformation> Get2DViews() => ViewsInformation;
  }
}
