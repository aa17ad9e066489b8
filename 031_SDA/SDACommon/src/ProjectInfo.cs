using System;
using System.IO;

namespace SDACommon
{
	public enum ProjectType
	{
		cs,
		vb,
		py,
		NotSupport
	}

	/// <summary>
	/// What the client tells the hosted editor about the project to create or open; passed by value.
	/// </summary>
	[Serializable]
	public class ProjectInfo
	{
		public string SolutionName { get; set; }
		/// <summary>Folder the solution file lives in.</summary>
		public string SolutionPath { get; set; }
		public string ProjectName { get; set; }
		/// <summary>Folder the project file and its sources live in.</summary>
		public string ProjectPath { get; set; }
		public string ProjectTemplateName { get; set; }
		public string ProjectTemplateCategoryName { get; set; }
		public ProjectType ProjectType { get; set; }
		/// <summary>Full name of the class new methods go into.</summary>
		public string StartupClass { get; set; }
		/// <summary>File, relative to ProjectPath, opened with the project.</summary>
		public string MainFileName { get; set; }
		/// <summary>A project on the database API only: it may not reference the UI API.</summary>
		public bool IsDB { get; set; }

		public string SolutionFilePath
		{
			get { return Path.Combine(SolutionPath, SolutionName + ".sln"); }
		}

		/// <summary>
		/// A method's name as the code model spells it: the startup class's full name, a dot, the name.
		/// </summary>
		public string GetMethodDotNetName(string methodName)
		{
			return StartupClass + "." + methodName;
		}
	}
}
