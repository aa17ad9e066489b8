// Stand-in for the project templates of the IDE that 031 hosts (ICSharpCode.SharpDevelop.Internal.Templates).
// Its templates are the .xpt files embedded in this assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ICSharpCode.SharpDevelop.Project;

namespace ICSharpCode.SharpDevelop.Internal.Templates
{
	public class ProjectCreateInformation
	{
		public string SolutionName { get; set; }
		public string SolutionPath { get; set; }
		public string ProjectName { get; set; }
		public string ProjectBasePath { get; set; }
		public string Platform { get; set; }
		public TargetFramework TargetFramework { get; set; }
	}

	public static class StandardHeader
	{
		internal static readonly Dictionary<string, string> Headers = new Dictionary<string, string>();

		/// <summary>Sets the file header that new files of each language start with.</summary>
		public static void SetHeaders()
		{
			Headers["StandardHeader.C#"] = "// Created by ${USER} on ${DATE}";
		}
	}

	public class ProjectTemplate
	{
		static readonly Regex tag = new Regex(@"\$\{([^}]+)\}");
		static List<ProjectTemplate> templates;
		readonly XElement project;

		ProjectTemplate(XElement template)
		{
			Name = (string)template.Attribute("name");
			Category = (string)template.Attribute("category");
			project = template.Element("Project");
		}

		public string Name { get; private set; }
		public string Category { get; private set; }

		public static IEnumerable<ProjectTemplate> ProjectTemplates {
			get {
				if (templates == null) {
					Assembly assembly = typeof(ProjectTemplate).Assembly;
					templates = assembly.GetManifestResourceNames().Where(n => n.StartsWith("templates.") && n.EndsWith(".xpt"))
						.Select(n => new ProjectTemplate(XElement.Load(assembly.GetManifestResourceStream(n)))).ToList();
				}
				return templates;
			}
		}

		/// <summary>Writes the project's files and project file, a solution holding it, and opens that solution.</summary>
		public void CreateProject(ProjectCreateInformation info)
		{
			var tags = new Dictionary<string, string>(StandardHeader.Headers) {
				{ "ProjectName", info.ProjectName },
				{ "SolutionName", info.SolutionName },
				{ "StandardNamespace", Regex.Replace(info.ProjectName, @"[^\w.]", "_") },
				{ "USER", Environment.UserName },
				{ "DATE", DateTime.Now.ToShortDateString() }
			};
			Func<string, string> expand = null;
			expand = text => tag.Replace(text, m => tags.ContainsKey(m.Groups[1].Value) ? expand(tags[m.Groups[1].Value]) : m.Value);

			Directory.CreateDirectory(info.ProjectBasePath);
			var p = new MSBuildBasedProject(Path.Combine(info.ProjectBasePath, info.ProjectName + ".csproj"));
			p.Properties["RootNamespace"] = tags["StandardNamespace"];
			p.Properties["AssemblyName"] = info.ProjectName;
			p.Properties["TargetFrameworkVersion"] = info.TargetFramework.Version;
			p.Properties["TargetFrameworkProfile"] = info.TargetFramework.Profile;
			foreach (XElement property in project.Elements("PropertyGroup").Elements())
				p.Properties[property.Name.LocalName] = expand(property.Value);
			p.AddPlatform(info.Platform);
			foreach (XElement reference in project.Elements("References").Elements("Reference"))
				p.Items.Add(new ProjectItem(p, ItemType.Reference, (string)reference.Attribute("Include")));
			foreach (XElement file in project.Elements("Files").Elements("File")) {
				string name = expand((string)file.Attribute("name"));
				File.WriteAllText(Path.Combine(info.ProjectBasePath, name), expand(file.Value.Trim('\r', '\n')) + Environment.NewLine);
				p.Items.Add(new ProjectItem(p, ItemType.Compile, name));
			}
			p.Save();

			var solution = new Solution(Path.Combine(info.SolutionPath, info.SolutionName + ".sln"));
			solution.Projects.Add(p);
			solution.Save();
			ProjectService.OpenSolution = solution;
			ProjectService.OnProjectCreated(p);
		}
	}
}
