// Stand-in for the hosting API of the IDE that 031 hosts (ICSharpCode.SharpDevelop.Sda).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ICSharpCode.SharpDevelop.Gui;

namespace ICSharpCode.SharpDevelop.Sda
{
	public class StartupSettings
	{
		public string ApplicationName { get; set; }
		public string ConfigDirectory { get; set; }
		public string DataDirectory { get; set; }
		internal readonly List<string> AddInDirectories = new List<string>();

		public void AddAddInsFromDirectory(string addInDir)
		{
			AddInDirectories.Add(addInDir);
		}
	}

	public class WorkbenchSettings
	{
	}

	/// <summary>
	/// Runs one workbench in an AppDomain of its own, so each hosted instance keeps its own services.
	/// </summary>
	public class SharpDevelopHost
	{
		readonly StartupSettings settings;
		readonly AppDomain domain;
		WorkbenchDomain workbench;

		public SharpDevelopHost(StartupSettings settings)
		{
			this.settings = settings;
			var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
			domain = AppDomain.CreateDomain(settings.ApplicationName, null, setup);
		}

		/// <summary>Where calls from the workbench to the host are marshalled; null: on the calling thread.</summary>
		public ISynchronizeInvoke InvokeTarget { get; set; }

		public T CreateInstanceInTargetDomain<T>() where T : MarshalByRefObject
		{
			return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
		}

		public void RunWorkbench(WorkbenchSettings wbSettings)
		{
			workbench = CreateInstanceInTargetDomain<WorkbenchDomain>();
			workbench.Start();
		}

		public bool WorkbenchVisible
		{
			get { return workbench.Visible; }
			set { workbench.Visible = value; }
		}

		/// <summary>Closes the workbench; without force, open files with unsaved changes keep it open.</summary>
		public bool CloseWorkbench(bool force)
		{
			return workbench.Close(force);
		}
	}

	/// <summary>The host's handle on the workbench inside its AppDomain.</summary>
	class WorkbenchDomain : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void Start()
		{
			WorkbenchSingleton.Start();
		}

		public bool Visible
		{
			get { return WorkbenchSingleton.SafeThreadFunction(() => WorkbenchSingleton.MainWindow.Visible); }
			set { WorkbenchSingleton.SafeThreadCall(() => WorkbenchSingleton.MainWindow.Visible = value); }
		}

		public bool Close(bool force)
		{
			return WorkbenchSingleton.Close(force);
		}
	}
}
