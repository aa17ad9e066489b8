using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.RevitExtractor.Task
{
	/// <summary>
	/// Distribute the workload between client processes which extract 2D sheets.
	/// </summary>
	internal sealed class Map2dViewListTask : AbstractTask
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="context">Context.</param>
		public Map2dViewListTask(TaskContext context) : base(context, "Distribute 2D sheets workload between worker processes.")
		{
			// With a single process there is nothing to split between workers.
			if (Context.Options.ProcessNum == 1)
				throw new InvalidOperationException("This task can only be created when more than one child process is running.");
		}

		/// <summary>
		/// Indicate whether this task needs to be run.
		/// </summary>
		/// <returns>True if the task must be run, otherwise returns false.</returns>
		public override bool IsEnabled() => true;

		public override void Run()
		{
			if (Context.Options.ProcessNum == 1 || Context.Options.ClientType == 0)
			{
				Log.Info($@"Skip {nameof(Map2dViewListTask)} for client #{Context.Options.ClientType} of {Context.Options.ProcessNum}");
				return;
			}

			// Cleared first so that only this client's share of sheets is recorded.
			Context.ViewsInformation.Clear();
			// Client #0 never exports sheets, so the sheets are dealt round-robin across the other
			// ProcessNum - 1 clients: with 4 processes, sheet indexes 0, 3, 6 go to client 1,
			// indexes 1, 4, 7 to client 2.
			foreach (var sheet in List2DViewIdsForPublish((_, index) => index % (Context.Options.ProcessNum - 1) == Context.Options.ClientType - 1))
			{
				Add2DViewInformation(Document.GetElement(sheet.Key) as View, sheet.Value);
			}

			// At most the first 100 IDs are logged, to keep the log line bounded.
			var views = string.Join(", ", Context.Get2DViews().Select(vi2d => vi2d.Id.ToString()).Where((id, index) => index < 100));
			Log.Info($@"2D view IDs to be exported by client #{Context.Options.ClientType} (limited to the first 100): {views}");
		}
	}
}
