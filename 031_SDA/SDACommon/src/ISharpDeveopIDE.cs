/*
 * A remoting contract between a client and a hosted editor. The factory hands out an editor
 * instance, and the client drives it with project, method, build, breakpoint and debugger
 * commands. The instance raises events when builds and debugging start and stop, and when it
 * closes.
 */
using System;

namespace SDACommon
{
	/// <summary>
	/// Hands out hosted editor instances; published by SDA.exe over remoting.
	/// </summary>
	public interface ISharpDeveopIDEFactory
	{
		ISharpDeveopIDE GetSDAHost();
	}

	/// <summary>
	/// One hosted editor instance as its client drives it.
	/// </summary>
	public interface ISharpDeveopIDE
	{
		bool NewProject(ProjectInfo projectInfo);
		bool OpenProject(ProjectInfo projectInfo);
		bool NewMethod(string methodName);
		bool DeleteMethod(string methodName);
		bool JumpToMethod(string methodName);
		void BuildProject();
		void SaveAll();
		void AddBreakpoint(string methodName);
		void RemoveBreakpoint(string methodName);
		void Attach(int processId);
		void Detach();
		void SetProperty(string propertyName, string newValue);
		void SetLanguage(string languageCode);
		bool Visible { get; set; }
		bool IsDebugging { get; }
		bool IsDirty { get; }
		void Close(bool force);

		event BuildStartedEventHandler BuildStarted;
		event BuildFinishedEventHandler BuildFinished;
		event DebugStartingEventHandler DebugStarting;
		event DebugStoppedEventHandler DebugStopped;
		event IDEClosedEventHandler IDEClosed;
	}

	/// <summary>
	/// No handler takes a sender, and only the build-finished handler carries a value, whether the
	/// build succeeded.
	/// </summary>
	public delegate void BuildStartedEventHandler();
	public delegate void BuildFinishedEventHandler(bool success);
	public delegate void DebugStartingEventHandler();
	public delegate void DebugStoppedEventHandler();
	public delegate void IDEClosedEventHandler();
}
