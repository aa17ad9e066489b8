// Stand-in for the bookmarks, debugger service and debugger add-in of the IDE that 031 hosts
// (ICSharpCode.SharpDevelop.Bookmarks, .Debugging, .Services, Debugger).
using System;
using System.Collections.Generic;
using ICSharpCode.SharpDevelop.Debugging;

namespace ICSharpCode.SharpDevelop.Bookmarks
{
	public static class BookmarkManager
	{
		public static readonly List<BreakpointBookmark> Bookmarks = new List<BreakpointBookmark>();

		/// <summary>
		/// Marks are appended even when an equal one is already held, and no event is raised;
		/// SharpDevelop's BookmarkManager raises Added for each mark it takes.
		/// </summary>
		public static void AddMark(BreakpointBookmark bookmark)
		{
			Bookmarks.Add(bookmark);
		}

		public static void RemoveMark(BreakpointBookmark bookmark)
		{
			Bookmarks.Remove(bookmark);
		}
	}
}

namespace ICSharpCode.SharpDevelop.Debugging
{
	public enum BreakpointAction
	{
		Break
	}

	/// <summary>A breakpoint; two on the same file and line are the same.</summary>
	public class BreakpointBookmark
	{
		/// <summary>
		/// The scriptLanguage and script arguments are dropped in this stub; SharpDevelop's
		/// bookmark keeps them as its script language and condition.
		/// </summary>
		public BreakpointBookmark(string fileName, ICSharpCode.NRefactory.Location location, BreakpointAction action,
			string scriptLanguage, string script)
		{
			FileName = fileName;
			Location = location;
			Action = action;
		}

		public string FileName { get; private set; }
		public ICSharpCode.NRefactory.Location Location { get; private set; }
		public BreakpointAction Action { get; private set; }

		public override bool Equals(object obj)
		{
			var other = obj as BreakpointBookmark;
			return other != null && other.FileName == FileName && other.Location.Line == Location.Line;
		}

		public override int GetHashCode()
		{
			return FileName.GetHashCode() ^ Location.Line;
		}
	}

	public interface IDebugger
	{
		event EventHandler DebugStarting;
		event EventHandler DebugStopped;
		bool IsDebugging { get; }
		void Attach(System.Diagnostics.Process process);
		void Detach();
	}

	public static class DebuggerService
	{
		public static readonly IDebugger CurrentDebugger = new ICSharpCode.SharpDevelop.Services.WindowsDebugger();
	}
}

namespace ICSharpCode.SharpDevelop.Services
{
	/// <summary>The debugger add-in: it follows one attached process at a time.</summary>
	public class WindowsDebugger : IDebugger
	{
		public event EventHandler DebugStarting;
		public event EventHandler DebugStopped;

		public Debugger.Process DebuggedProcess { get; private set; }

		public bool IsDebugging {
			get { return DebuggedProcess != null; }
		}

		public void Attach(System.Diagnostics.Process process)
		{
			if (IsDebugging)
				throw new InvalidOperationException("Already debugging process " + DebuggedProcess.Id + ".");
			if (DebugStarting != null)
				DebugStarting(this, EventArgs.Empty);
			DebuggedProcess = new Debugger.Process(process.Id);
		}

		public void Detach()
		{
			if (!IsDebugging)
				return;
			DebuggedProcess = null;
			if (DebugStopped != null)
				DebugStopped(this, EventArgs.Empty);
		}
	}
}

namespace Debugger
{
	public class Options
	{
		public bool SuspendOtherThreads = true;
	}

	public class Process
	{
		internal Process(int id)
		{
			Id = id;
			Options = new Options();
		}

		public int Id { get; private set; }
		public Options Options { get; private set; }
	}
}
