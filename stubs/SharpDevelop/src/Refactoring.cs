// Stand-in for the code generator and refactoring helpers of the IDE that 031 hosts
// (ICSharpCode.SharpDevelop.Dom.Refactoring, ICSharpCode.SharpDevelop.Refactoring).
using System;
using System.Collections.Generic;
using System.Text;
using ICSharpCode.NRefactory.Ast;
using ICSharpCode.SharpDevelop.Dom;
using ICSharpCode.SharpDevelop.Editor;
using ICSharpCode.SharpDevelop.Refactoring;

namespace ICSharpCode.SharpDevelop.Dom.Refactoring
{
	public class CodeGeneratorOptions
	{
		public bool EmptyLinesBetweenMembers = true;
		public string IndentString = "\t";
	}

	/// <summary>Writes C# for syntax tree nodes into a document.</summary>
	public class CodeGenerator
	{
		static readonly Dictionary<string, string> keywords = new Dictionary<string, string> {
			{ "System.Void", "void" }, { "System.Boolean", "bool" }, { "System.Int32", "int" },
			{ "System.String", "string" }, { "System.Object", "object" }, { "System.Double", "double" }
		};

		public readonly CodeGeneratorOptions Options = new CodeGeneratorOptions();

		/// <summary>Inserts the nodes' code after line targetLine, indented one level deeper than the class.</summary>
		public void InsertCodeInClass(IClass c, RefactoringDocumentAdapter document, int targetLine, params AbstractNode[] nodes)
		{
			IDocument doc = document.Document;
			string classLine = doc.GetLine(c.Region.BeginLine).Text;
			string indent = classLine.Substring(0, classLine.Length - classLine.TrimStart().Length) + Options.IndentString;
			string newLine = doc.Text.Contains("\r\n") ? "\r\n" : "\n";
			var code = new StringBuilder();
			foreach (AbstractNode node in nodes) {
				if (Options.EmptyLinesBetweenMembers)
					code.Append(newLine);
				code.Append(indent).Append(Write(node)).Append(newLine);
				if (node is MethodDeclaration)
					code.Append(indent).Append("{").Append(newLine).Append(indent).Append("}").Append(newLine);
			}
			IDocumentLine line = doc.GetLine(targetLine);
			int offset = line.Offset + line.Text.Length;
			offset += doc.Text.Length > offset && doc.Text[offset] == '\r' ? 2 : doc.Text.Length > offset ? 1 : 0;
			doc.Insert(offset, code.ToString());
		}

		string Write(AbstractNode node)
		{
			var method = node as MethodDeclaration;
			// Only method declarations are written here, as a bare head with empty parentheses
			// that drops parameters, unlike SharpDevelop's C# generator, which writes every node
			// kind.
			if (method == null)
				throw new NotSupportedException("No C# for " + node.GetType().Name);
			string modifiers = method.Modifier == Modifiers.None ? "" : method.Modifier.ToString().ToLowerInvariant().Replace(",", "") + " ";
			string type;
			if (!method.TypeReference.IsKeyword || !keywords.TryGetValue(method.TypeReference.Type, out type))
				type = method.TypeReference.Type;
			return modifiers + type + " " + method.Name + "()";
		}
	}
}

namespace ICSharpCode.SharpDevelop.Refactoring
{
	public class RefactoringDocumentAdapter
	{
		public RefactoringDocumentAdapter(IDocument document)
		{
			Document = document;
		}

		internal IDocument Document { get; private set; }
	}

	public static class FindReferencesAndRenameHelper
	{
		/// <summary>Shows the member's declaration; nothing for null.</summary>
		public static void JumpToDefinition(IMethod member)
		{
			if (member == null)
				return;
			FileService.JumpToFilePosition(member.DeclaringType.CompilationUnit.FileName,
				member.Region.BeginLine, member.Region.BeginColumn);
		}
	}
}
