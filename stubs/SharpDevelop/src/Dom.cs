// Stand-in for the code model of the IDE that 031 hosts (ICSharpCode.SharpDevelop.Dom).
// The types keep the names the callers use; the stand-in has one implementation of each.
using System;
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.SharpDevelop.Dom.Refactoring;
using ICSharpCode.SharpDevelop.Project;

namespace ICSharpCode.SharpDevelop.Dom
{
	/// <summary>A span of text; lines and columns count from 1, the end column is past the last character.</summary>
	public struct DomRegion
	{
		public static readonly DomRegion Empty = new DomRegion();

		public DomRegion(int beginLine, int beginColumn, int endLine, int endColumn)
		{
			BeginLine = beginLine;
			BeginColumn = beginColumn;
			EndLine = endLine;
			EndColumn = endColumn;
		}

		public int BeginLine { get; private set; }
		public int BeginColumn { get; private set; }
		public int EndLine { get; private set; }
		public int EndColumn { get; private set; }
	}

	public struct FilePosition
	{
		public static readonly FilePosition Empty = new FilePosition();

		public FilePosition(string fileName, int line, int column)
		{
			FileName = fileName;
			Line = line;
			Column = column;
		}

		public string FileName { get; private set; }
		public int Line { get; private set; }
		public int Column { get; private set; }
	}

	public class ICompilationUnit
	{
		internal ICompilationUnit(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; private set; }
		internal readonly List<IClass> Classes = new List<IClass>();
	}

	public class IClass
	{
		internal IClass(ICompilationUnit unit, string dotNetName, DomRegion region)
		{
			CompilationUnit = unit;
			DotNetName = dotNetName;
			Region = region;
		}

		public ICompilationUnit CompilationUnit { get; private set; }
		/// <summary>Namespace and name, a dot between; nested classes after a '+'.</summary>
		public string DotNetName { get; private set; }
		public DomRegion Region { get; internal set; }
		public readonly List<IMethod> Methods = new List<IMethod>();
	}

	public class IMethod
	{
		internal IMethod(IClass declaringType, string name, DomRegion region)
		{
			DeclaringType = declaringType;
			DotNetName = declaringType.DotNetName + "." + name;
			Region = region;
		}

		public IClass DeclaringType { get; private set; }
		public string DotNetName { get; private set; }
		/// <summary>The declaration up to its closing parenthesis.</summary>
		public DomRegion Region { get; private set; }
		/// <summary>From the closing parenthesis past the body's closing brace.</summary>
		public DomRegion BodyRegion { get; internal set; }
	}

	/// <summary>The classes of a project's source files, as last parsed.</summary>
	public class IProjectContent
	{
		readonly MSBuildBasedProject project;

		internal IProjectContent(MSBuildBasedProject project)
		{
			this.project = project;
		}

		public IEnumerable<IClass> Classes {
			get {
				return project.GetItemsOfType(ItemType.Compile)
					.SelectMany(item => ParserService.GetCompilationUnit(item.FileName).Classes);
			}
		}

		public FilePosition GetPosition(IClass c)
		{
			return new FilePosition(c.CompilationUnit.FileName, c.Region.BeginLine, c.Region.BeginColumn);
		}
	}

	public class LanguageProperties
	{
		internal LanguageProperties(CodeGenerator codeGenerator)
		{
			CodeGenerator = codeGenerator;
		}

		public CodeGenerator CodeGenerator { get; private set; }
	}
}
