/*
 * Hosts a SharpDevelop workbench and exposes it to callers through the ISharpDeveopIDE interface.
 * Run builds the host once, starts the workbench and creates an InteractionClass inside the
 * workbench's domain. Every later command and property is forwarded to that InteractionClass or to
 * the host. Workbench notifications arrive as InteractionClass events and are raised again as this
 * object's public events. Closing also raises the internal SDAHostClosed for the creating factory.
 * Run must be called before any other member, since both fields stay null until then.
 */
using System;
using System.IO;
using ICSharpCode.SharpDevelop.Sda;
using System.Security.AccessControl;
using System.Security.Permissions;
using SDACommon;
using System.Security.Principal;
using ICSharpCode.SharpDevelop.Project;

namespace SDA
{
	public class SDAHost : MarshalByRefObject, ISharpDeveopIDE
	{
		private SharpDevelopHost host;
		private InteractionClass interactionClass;
		internal event IDEClosedEventHandler SDAHostClosed;
		public SDAHost()
		{
		}
		
		/// <summary>
		/// Returning null gives this remoting object an unlimited lease, so it stays reachable
		/// across domains until its domain unloads.
		/// </summary>
		public override object InitializeLifetimeService()
		{
            return null;
        }
        /// <summary>
        /// Runs synchronously on the calling thread; ThreadedRun ignores the null state.
        /// </summary>
        public void Run(){
        	ThreadedRun(null);
        }
        
        void ThreadedRun(object state)
        {
			RunWorkbench(new WorkbenchSettings());
        }
		
		void RunWorkbench(WorkbenchSettings wbSettings)
		{
			// The SharpDevelopHost is built only on the first run; a repeated Run reuses it but
			// still creates a new InteractionClass and hooks all handlers again.
			if (host == null) {
				var settings = new StartupSettings();
				settings.ApplicationName = "HostedSharpDevelop";
				// Put our own settings in a separate directory to make sure a proper
				// CreateNew/LoadExisting dialog is shown
				settings.ConfigDirectory = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					@"ICSharpCode\HostedSharpDevelop4");
				// The data and AddIns directories are resolved relative to the folder holding the
				// SharpDevelop host assembly, one level up.
				settings.DataDirectory = Path.Combine(
					Path.GetDirectoryName(typeof(SharpDevelopHost).Assembly.Location),
					"../data"
				);
				string addInDir = Path.Combine(
					Path.GetDirectoryName(typeof(SharpDevelopHost).Assembly.Location),
					"../AddIns"
				);
				settings.AddAddInsFromDirectory(addInDir);
				
				host = new SharpDevelopHost(settings);
				host.InvokeTarget = null;
			}
			
			// Create an interaction class for communicating with the workbench or the host.
			// This class is required because we are in both the host's and the children's AppDomains.
			interactionClass = host.CreateInstanceInTargetDomain<InteractionClass>();
			// This is registered before RunWorkbench and waited on after it, so the handler hooks
			// below run only after WaitForWorkbenchCreate returns.
			interactionClass.AddWorkbenchCreatedEvent();

			host.RunWorkbench(wbSettings);
			
			interactionClass.WaitForWorkbenchCreate();

			// Hook up "project item added" event.

			interactionClass.AddProjectItemAddedEventHandler();
			// Hook up "build started" event to notify the host.
			interactionClass.AddBuildStartedEventHandler();
			interactionClass.AddBuildFinishedEventHandler();
			
			// Hook up "debug starting" event to notify the host.
			interactionClass.AddDebugStartingEventHandler();
			interactionClass.AddDebugStoppedEventHandler();
			
			interactionClass.AddWorkbenchClosedEvent();
			interactionClass.AddWindowClosingEvent();

			// Set up the event handling
			interactionClass.BuildStarted += new BuildStartedEventHandler(interactionClass_BuildStarted);
			interactionClass.BuildFinished += new BuildFinishedEventHandler(interactionClass_BuildFinished);
			interactionClass.DebugStarting += new DebugStartingEventHandler(interactionClass_DebugStarting);
			interactionClass.DebugStopped += new DebugStoppedEventHandler(interactionClass_DebugStopped);
			
			interactionClass.IDEClosed += new IDEClosedEventHandler(interactionClass_SDAHostClosed);
		}

		void interactionClass_SDAHostClosed()
		{
			// The finally block makes sure the factory's SDAHostClosed still fires when an
			// IDEClosed subscriber throws, which keeps the factory's host count accurate.
			try {
				if (IDEClosed != null)
					IDEClosed();
			} finally {
				if (SDAHostClosed != null)
					SDAHostClosed();
			}
			
		}

		void interactionClass_DebugStopped()
		{
			if (DebugStopped != null) {
				DebugStopped();
			}
		}

		void interactionClass_DebugStarting()
		{
			if (DebugStarting != null) {
				DebugStarting();
			}
		}

		void WorkbenchSingleton_WorkbenchCreated(object sender, EventArgs e)
		{
		}
		
		void interactionClass_BuildStarted()
		{
			if (BuildStarted != null)
				BuildStarted();
		}
		
		void interactionClass_BuildFinished(bool success)
		{
			if (BuildFinished != null)
				BuildFinished(success);
		}
		
		/// <summary>
		/// Commands from here on forward to InteractionClass; calling them before Run throws
		/// because the field is still null.
		/// </summary>
		public bool NewProject(ProjectInfo projectInfo)
		{
			return interactionClass.NewProject(projectInfo);
		}
		public bool NewMethod(string methodName)
		{
			return interactionClass.NewMethod(methodName);
		}
		public bool DeleteMethod(string methodName)
		{
			return interactionClass.DeleteMethod(methodName);
		}
		public bool JumpToMethod(string methodName)
		{
			return interactionClass.JumpToMethod(methodName);
		}
		/// <summary>
		/// Reads and writes the host's workbench visibility directly rather than going through
		/// InteractionClass.
		/// </summary>
		public bool Visible
		{
			get {
				return host.WorkbenchVisible;
			}
			set {
				host.WorkbenchVisible = value;
			}
		}

		public bool OpenProject(SDACommon.ProjectInfo projectInfo)
		{
			return interactionClass.OpenProject(projectInfo);
		}
		public void BuildProject()
		{
			interactionClass.BuildOpenProject();
		}
		public void Attach(int processId)
		{
			interactionClass.Attach(processId);
		}
		public void SetProperty(string propertyName, string newValue)
		{
			interactionClass.SetProperty(propertyName, newValue);
		}

		public void SetLanguage(string languageCode)
		{
			interactionClass.SetLanguage(languageCode);
		}
		public void AddBreakpoint(string methodName)
		{
			interactionClass.AddBreakpoint(methodName);
		}
		public void RemoveBreakpoint(string methodName)
		{
			interactionClass.RemoveBreakpoint(methodName);
		}
		public void SaveAll()
		{
			interactionClass.SaveAll();
		}
		
		public bool IsDebugging
		{
			get {
				return interactionClass.IsDebugging;
			}
		}

		/// <summary>
		/// Passes the force flag to the host unchanged; like Visible, this needs the host that Run
		/// creates.
		/// </summary>
		public void Close(bool force)
		{
			host.CloseWorkbench(force);
		}
		
		public void Detach()
		{
			interactionClass.Detach();
		}

		
		public void ActiveWindow()
		{
			interactionClass.ActiveWindow();
		}

		public bool IsDirty
		{
			get {
				return interactionClass.IsDirty;
			}
		}
		/// <summary>
		/// These public events are raised again from the matching InteractionClass events; each
		/// raise is skipped when nobody has subscribed.
		/// </summary>
		public event BuildStartedEventHandler BuildStarted;

		public event BuildFinishedEventHandler BuildFinished;

		public event DebugStartingEventHandler DebugStarting;

		public event DebugStoppedEventHandler DebugStopped;

		public event IDEClosedEventHandler IDEClosed;
	}
}
