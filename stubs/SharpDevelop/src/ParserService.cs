// Stand-in for the parser service of the IDE that 031 hosts (ICSharpCode.SharpDevelop): it finds the
// namespaces, classes and methods of C# files by their braces.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpDevelop.Dom;
using ICSharpCode.SharpDevelop.Project;

namespace ICSharpCode.SharpDevelop
{
	public static class ParserService
	{
		static readonly Dictionary<string, KeyValuePair<string, ICompilationUnit>> parsed =
			new Dictionary<string, KeyValuePair<string, ICompilationUnit>>();

		static readonly Regex attributes = new Regex(@"\G(?:\s*\[[^\]]*\])*\s*");
		static readonly Regex namespaceHeader = new Regex(@"^namespace\s+([\w.]+)$");
		static readonly Regex classHeader = new Regex(@"\b(?:class|struct|interface)\s+(\w+)");
		static readonly Regex methodHeader = new Regex(@"^[\w\s<>\[\],.?]*?(\w+)\s*(?:<[^()]*>)?\s*\([^()]*\)");

		public static IProjectContent GetProjectContent(MSBuildBasedProject project)
		{
			return project == null ? null : new IProjectContent(project);
		}

		/// <summary>Parses the active view's text now.</summary>
		public static void ParseCurrentViewContent()
		{
			if (FileService.ActiveView != null)
				GetCompilationUnit(FileService.ActiveView.PrimaryFile.FileName);
		}

		/// <summary>The file's classes from its open text, else from disk; parsed again when the text changed.</summary>
		internal static ICompilationUnit GetCompilationUnit(string fileName)
		{
			string text = FileService.GetOpenText(fileName) ?? (File.Exists(fileName) ? File.ReadAllText(fileName) : "");
			KeyValuePair<string, ICompilationUnit> entry;
			if (!parsed.TryGetValue(fileName, out entry) || entry.Key != text) {
				entry = new KeyValuePair<string, ICompilationUnit>(text, Parse(fileName, text));
				parsed[fileName] = entry;
			}
			return entry.Value;
		}

		class Scope
		{
			public string Name;
			public IClass Class;
			public IMethod Method;
		}

		static ICompilationUnit Parse(string fileName, string text)
		{
			var unit = new ICompilationUnit(fileName);
			// Only C# files are read here, and only by matching braces and header patterns;
			// SharpDevelop hands each file to its language's full parser. Any other file gets a
			// unit with no classes.
			if (!fileName.EndsWith(".cs", StringComparison.OrdinalIgnoreCase))
				return unit;
			string code = MaskCommentsAndStrings(text);
			var lineStarts = new List<int> { 0 };
			for (int i = 0; i < text.Length; i++)
				if (text[i] == '\n')
					lineStarts.Add(i + 1);
			Func<int, int> line = offset => { int l = lineStarts.BinarySearch(offset); return l >= 0 ? l + 1 : ~l; };
			Func<int, int> column = offset => offset - lineStarts[line(offset) - 1] + 1;

			var scopes = new Stack<Scope>();
			int headerStart = 0;
			for (int i = 0; i < code.Length; i++) {
				char ch = code[i];
				if (ch == ';' || ch == '}') {
					if (ch == '}' && scopes.Count > 0)
						Close(scopes.Pop(), i + 1, line, column);
					headerStart = i + 1;
				} else if (ch == '{') {
					headerStart += attributes.Match(code, headerStart, i - headerStart).Length;
					string header = code.Substring(headerStart, i - headerStart).Trim();
					Scope outer = scopes.Count > 0 ? scopes.Peek() : null;
					var scope = new Scope();
					Match m;
					if (outer != null && outer.Method != null || outer != null && outer.Class == null && outer.Name == null) {
						// a block inside a method or an unknown block
					} else if ((m = namespaceHeader.Match(header)).Success) {
						scope.Name = (outer != null && outer.Name != null ? outer.Name + "." : "") + m.Groups[1].Value;
					} else if ((m = classHeader.Match(header)).Success) {
						string outerName = outer == null ? "" : outer.Class != null ? outer.Class.DotNetName + "+" : outer.Name + ".";
						scope.Class = new IClass(unit, outerName + m.Groups[1].Value,
							new DomRegion(line(headerStart), column(headerStart), 0, 0));
						if (outer == null || outer.Class == null)
							unit.Classes.Add(scope.Class);
					} else if (outer != null && outer.Class != null && (m = methodHeader.Match(header)).Success) {
						// A constructor is recorded here under the class's own name, where
						// SharpDevelop names it #ctor. Property and event accessors fall into
						// unknown blocks and are not recorded.
						int end = headerStart + m.Length;
						scope.Method = new IMethod(outer.Class, m.Groups[1].Value,
							new DomRegion(line(headerStart), column(headerStart), line(end), column(end)));
						outer.Class.Methods.Add(scope.Method);
					}
					scopes.Push(scope);
					headerStart = i + 1;
				}
			}
			return unit;
		}

		static void Close(Scope scope, int end, Func<int, int> line, Func<int, int> column)
		{
			if (scope.Class != null) {
				DomRegion r = scope.Class.Region;
				scope.Class.Region = new DomRegion(r.BeginLine, r.BeginColumn, line(end), column(end));
			} else if (scope.Method != null) {
				DomRegion r = scope.Method.Region;
				scope.Method.BodyRegion = new DomRegion(r.EndLine, r.EndColumn, line(end), column(end));
			}
		}

		/// <summary>The text with comments, strings, characters and preprocessor lines made spaces; line breaks stay.</summary>
		static string MaskCommentsAndStrings(string text)
		{
			var sb = new StringBuilder(text);
			int i = 0;
			Action<int> blank = end => { for (; i < end && i < sb.Length; i++) if (sb[i] != '\n') sb[i] = ' '; };
			while (i < text.Length) {
				char ch = text[i];
				char next = i + 1 < text.Length ? text[i + 1] : '\0';
				int lineStart = i == 0 ? 0 : text.LastIndexOf('\n', i - 1) + 1;
				if (ch == '/' && next == '/' || ch == '#' && text.Substring(lineStart, i - lineStart).Trim().Length == 0) {
					int end = text.IndexOf('\n', i);
					blank(end < 0 ? text.Length : end);
				} else if (ch == '/' && next == '*') {
					int end = text.IndexOf("*/", i + 2);
					blank(end < 0 ? text.Length : end + 2);
				} else if (ch == '@' && next == '"') {
					int end = i + 2;
					while (end < text.Length && (text[end] != '"' || end + 1 < text.Length && text[end + 1] == '"'))
						end += text[end] == '"' ? 2 : 1;
					blank(end + 1);
				} else if (ch == '"' || ch == '\'') {
					int end = i + 1;
					while (end < text.Length && text[end] != ch && text[end] != '\n')
						end += text[end] == '\\' ? 2 : 1;
					blank(end + 1);
				} else {
					i++;
				}
			}
			return sb.ToString();
		}
	}
}
