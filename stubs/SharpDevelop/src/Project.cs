// Stand-in for the project system of the IDE that 031 hosts (ICSharpCode.SharpDevelop.Project):
// projects and solutions kept in memory and written to and read from MSBuild-style files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ICSharpCode.SharpDevelop.Project
{
	public struct ItemType : IEquatable<ItemType>
	{
		public static readonly ItemType Reference = new ItemType("Reference");
		public static readonly ItemType Compile = new ItemType("Compile");

		public ItemType(string itemName)
		{
			ItemName = itemName;
		}

		public string ItemName { get; private set; }

		public bool Equals(ItemType other) { return ItemName == other.ItemName; }
		public override bool Equals(object obj) { return obj is ItemType && Equals((ItemType)obj); }
		public override int GetHashCode() { return (ItemName ?? "").GetHashCode(); }
		public static bool operator ==(ItemType a, ItemType b) { return a.Equals(b); }
		public static bool operator !=(ItemType a, ItemType b) { return !a.Equals(b); }
	}

	public class ProjectItem
	{
		public ProjectItem(MSBuildBasedProject project, ItemType itemType, string include)
		{
			Project = project;
			ItemType = itemType;
			Include = include;
		}

		public MSBuildBasedProject Project { get; private set; }
		public ItemType ItemType { get; private set; }
		public string Include { get; private set; }

		public string FileName {
			get { return Path.Combine(Project.Directory, Include); }
		}
	}

	[Flags]
	public enum PropertyStorageLocations
	{
		Base = 0,
		ConfigurationSpecific = 1,
		PlatformSpecific = 2,
		UserFile = 4,
		ConfiguredUserFile = UserFile | ConfigurationSpecific | PlatformSpecific
	}

	public class TargetFramework
	{
		public static readonly TargetFramework Net40Client = new TargetFramework("v4.0", "Client");

		TargetFramework(string version, string profile)
		{
			Version = version;
			Profile = profile;
		}

		public string Version { get; private set; }
		public string Profile { get; private set; }
	}

	/// <summary>
	/// A project: global properties, properties per platform in the project file or in the user file
	/// beside it, and its items.
	/// </summary>
	public class MSBuildBasedProject
	{
		static readonly XNamespace ns = "http://schemas.microsoft.com/developer/msbuild/2003";
		static readonly Regex platformCondition = new Regex(@"'\$\(Platform\)'\s*==\s*'([^']*)'");

		internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
		// platform -> name -> value, for the project file and for the user file
		readonly Dictionary<string, Dictionary<string, string>> platformProperties = new Dictionary<string, Dictionary<string, string>>();
		readonly Dictionary<string, Dictionary<string, string>> userProperties = new Dictionary<string, Dictionary<string, string>>();
		internal readonly List<ProjectItem> Items = new List<ProjectItem>();

		public MSBuildBasedProject(string fileName)
		{
			FileName = Path.GetFullPath(fileName);
		}

		public string FileName { get; private set; }
		public string Name { get { return Path.GetFileNameWithoutExtension(FileName); } }
		public string Directory { get { return Path.GetDirectoryName(FileName); } }
		public bool IsDirty { get; internal set; }

		public ICollection<string> PlatformNames {
			get { return platformProperties.Keys; }
		}

		internal void AddPlatform(string platform)
		{
			platformProperties[platform] = new Dictionary<string, string>();
			IsDirty = true;
		}

		public IEnumerable<ProjectItem> GetItemsOfType(ItemType type)
		{
			return Items.Where(item => item.ItemType == type).ToList();
		}

		/// <summary>Sets a property of one platform (every configuration: the stand-in has no configurations).</summary>
		public void SetProperty(string configuration, string platform, string propertyName, string value,
			PropertyStorageLocations location, bool treatPropertyValueAsLiteral)
		{
			// The configuration and treatPropertyValueAsLiteral arguments are ignored, so each
			// platform holds one value, stored as given. SharpDevelop also keys the property by
			// configuration and escapes the value for MSBuild when the flag is set.
			var store = (location & PropertyStorageLocations.UserFile) != 0 ? userProperties : platformProperties;
			if (!store.ContainsKey(platform))
				store[platform] = new Dictionary<string, string>();
			store[platform][propertyName] = value;
			IsDirty = true;
		}

		public void Save()
		{
			// Only properties and items are written, so anything else a loaded file held, such as
			// imports, is lost; SharpDevelop keeps the MSBuild file's other elements.
			var project = new XElement(ns + "Project", new XAttribute("ToolsVersion", "4.0"),
				new XElement(ns + "PropertyGroup", Properties.Select(p => new XElement(ns + p.Key, p.Value))));
			project.Add(PlatformGroups(platformProperties));
			project.Add(Items.GroupBy(item => item.ItemType.ItemName).Select(group => new XElement(ns + "ItemGroup",
				group.Select(item => new XElement(ns + item.ItemType.ItemName, new XAttribute("Include", item.Include))))));
			project.Save(FileName);
			new XElement(ns + "Project", PlatformGroups(userProperties)).Save(FileName + ".user");
			IsDirty = false;
		}

		static IEnumerable<XElement> PlatformGroups(Dictionary<string, Dictionary<string, string>> store)
		{
			return store.Select(p => new XElement(ns + "PropertyGroup",
				new XAttribute("Condition", " '$(Platform)' == '" + p.Key + "' "),
				p.Value.Select(v => new XElement(ns + v.Key, v.Value))));
		}

		internal static MSBuildBasedProject Load(string fileName)
		{
			var project = new MSBuildBasedProject(fileName);
			XElement root = XElement.Load(project.FileName);
			foreach (XElement group in root.Elements(ns + "PropertyGroup")) {
				Match m = platformCondition.Match((string)group.Attribute("Condition") ?? "");
				foreach (XElement p in group.Elements()) {
					if (m.Success)
						project.SetProperty(null, m.Groups[1].Value, p.Name.LocalName, p.Value, PropertyStorageLocations.PlatformSpecific, false);
					else
						project.Properties[p.Name.LocalName] = p.Value;
				}
			}
			foreach (XElement item in root.Elements(ns + "ItemGroup").Elements())
				project.Items.Add(new ProjectItem(project, new ItemType(item.Name.LocalName), (string)item.Attribute("Include")));
			if (File.Exists(project.FileName + ".user")) {
				foreach (XElement group in XElement.Load(project.FileName + ".user").Elements(ns + "PropertyGroup")) {
					Match m = platformCondition.Match((string)group.Attribute("Condition") ?? "");
					foreach (XElement p in group.Elements())
						project.SetProperty(null, m.Groups[1].Value, p.Name.LocalName, p.Value, PropertyStorageLocations.ConfiguredUserFile, false);
				}
			}
			project.IsDirty = false;
			return project;
		}
	}

	/// <summary>A solution: its projects, written as a Visual Studio solution file.</summary>
	public class Solution
	{
		const string csharpProjectType = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
		static readonly Regex projectLine = new Regex(@"^Project\(""[^""]*""\)\s*=\s*""[^""]*"",\s*""([^""]*)""", RegexOptions.Multiline);

		public Solution(string fileName)
		{
			FileName = Path.GetFullPath(fileName);
			Projects = new List<MSBuildBasedProject>();
		}

		public string FileName { get; private set; }
		public List<MSBuildBasedProject> Projects { get; private set; }

		internal void Save()
		{
			var text = new System.Text.StringBuilder();
			text.AppendLine("Microsoft Visual Studio Solution File, Format Version 11.00");
			foreach (MSBuildBasedProject p in Projects) {
				string relative = p.FileName.Substring(Path.GetDirectoryName(FileName).Length).TrimStart(Path.DirectorySeparatorChar).Replace('/', '\\');
				// Every save writes a new project GUID and the fixed C# project type, with no
				// Global section; SharpDevelop keeps each project's own GUID and type.
				text.AppendLine("Project(\"" + csharpProjectType + "\") = \"" + p.Name + "\", \"" + relative + "\", \"{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}\"");
				text.AppendLine("EndProject");
			}
			File.WriteAllText(FileName, text.ToString());
		}

		internal static Solution Load(string fileName)
		{
			var solution = new Solution(fileName);
			string dir = Path.GetDirectoryName(solution.FileName);
			// Every Project line is loaded as an MSBuild project file, solution folders included;
			// SharpDevelop keeps solution folders as folders.
			foreach (Match m in projectLine.Matches(File.ReadAllText(solution.FileName)))
				solution.Projects.Add(MSBuildBasedProject.Load(Path.Combine(dir, m.Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar))));
			return solution;
		}
	}

	public class ProjectEventArgs : EventArgs
	{
		public ProjectEventArgs(MSBuildBasedProject project)
		{
			Project = project;
		}

		public MSBuildBasedProject Project { get; private set; }
	}

	public delegate void ProjectEventHandler(object sender, ProjectEventArgs e);

	public class ProjectItemEventArgs : ProjectEventArgs
	{
		public ProjectItemEventArgs(MSBuildBasedProject project, ProjectItem projectItem) : base(project)
		{
			ProjectItem = projectItem;
		}

		public ProjectItem ProjectItem { get; private set; }
	}

	public enum BuildResultCode
	{
		Success,
		Error
	}

	public class BuildResults
	{
		public BuildResultCode Result { get; internal set; }
	}

	public class BuildEventArgs : EventArgs
	{
		internal BuildEventArgs(BuildResults results)
		{
			Results = results;
		}

		public BuildResults Results { get; private set; }
	}

	public static class ProjectService
	{
		public static Solution OpenSolution { get; internal set; }

		public static event ProjectEventHandler ProjectCreated;
		/// <summary>Raised by the workbench's "add reference" and "add file", which the stand-in does not have.</summary>
		public static event EventHandler<ProjectItemEventArgs> ProjectItemAdded;
		public static event EventHandler<BuildEventArgs> BuildStarted;
		public static event EventHandler<BuildEventArgs> BuildFinished;

		public static void LoadSolution(string fileName)
		{
			// No loading events are raised here, where SharpDevelop raises SolutionLoaded.
			OpenSolution = Solution.Load(fileName);
		}

		public static void RemoveProjectItem(MSBuildBasedProject project, ProjectItem item)
		{
			// No event is raised here, where SharpDevelop's ProjectService raises
			// ProjectItemRemoved.
			if (project.Items.Remove(item))
				project.IsDirty = true;
		}

		internal static void OnProjectCreated(MSBuildBasedProject project)
		{
			if (ProjectCreated != null)
				ProjectCreated(null, new ProjectEventArgs(project));
		}

		internal static void OnBuildStarted(BuildResults results)
		{
			if (BuildStarted != null)
				BuildStarted(null, new BuildEventArgs(results));
		}

		internal static void OnBuildFinished(BuildResults results)
		{
			if (BuildFinished != null)
				BuildFinished(null, new BuildEventArgs(results));
		}
	}
}
