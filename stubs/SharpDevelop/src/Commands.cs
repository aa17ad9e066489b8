// Stand-in for the build and save commands of the IDE that 031 hosts
// (ICSharpCode.SharpDevelop.Project.Commands, ICSharpCode.SharpDevelop.Commands).
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using ICSharpCode.SharpDevelop.Commands;
using ICSharpCode.SharpDevelop.Project;

namespace ICSharpCode.SharpDevelop.Project.Commands
{
	/// <summary>Saves everything, then compiles each (C#) project of the open solution into its bin/Debug folder.</summary>
	public class Build
	{
		public void Run()
		{
			SaveAllFiles.SaveAll();
			var results = new BuildResults();
			ProjectService.OnBuildStarted(results);
			if (ProjectService.OpenSolution == null || !ProjectService.OpenSolution.Projects.All(Compile))
				results.Result = BuildResultCode.Error;
			ProjectService.OnBuildFinished(results);
		}

		static bool Compile(MSBuildBasedProject project)
		{
			string outputType, assemblyName;
			project.Properties.TryGetValue("OutputType", out outputType);
			if (!project.Properties.TryGetValue("AssemblyName", out assemblyName))
				assemblyName = project.Name;
			bool exe = outputType == "Exe" || outputType == "WinExe";
			// This stub always writes to bin/Debug and compiles with CodeDom, unlike SharpDevelop,
			// which builds through MSBuild using the project's configuration and output path.
			string outDir = Path.Combine(project.Directory, "bin", "Debug");
			Directory.CreateDirectory(outDir);
			var parameters = new CompilerParameters(
				project.GetItemsOfType(ItemType.Reference).Select(r => r.Include + ".dll").ToArray(),
				Path.Combine(outDir, assemblyName + (exe ? ".exe" : ".dll")));
			parameters.GenerateExecutable = exe;
			using (CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp")) {
				CompilerResults results = provider.CompileAssemblyFromFile(parameters,
					project.GetItemsOfType(ItemType.Compile).Select(item => item.FileName).ToArray());
				// Errors go only to the console here, not to the IDE's error list.
				foreach (CompilerError error in results.Errors)
					Console.WriteLine(error);
				return !results.Errors.HasErrors;
			}
		}
	}
}

namespace ICSharpCode.SharpDevelop.Commands
{
	public static class SaveAllFiles
	{
		/// <summary>Writes every changed open file and every changed project of the open solution.</summary>
		public static void SaveAll()
		{
			foreach (OpenedFile file in FileService.OpenedFiles.Where(f => f.IsDirty))
				file.SaveToDisk();
			if (ProjectService.OpenSolution != null)
				foreach (MSBuildBasedProject project in ProjectService.OpenSolution.Projects.Where(p => p.IsDirty))
					project.Save();
		}
	}
}
