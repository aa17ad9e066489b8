// Stand-in for the syntax tree library of the IDE that 031 hosts (ICSharpCode.NRefactory).
using System;

namespace ICSharpCode.NRefactory
{
	public struct Location
	{
		public Location(int column, int line)
		{
			Column = column;
			Line = line;
		}

		public int Column { get; private set; }
		public int Line { get; private set; }
	}
}

namespace ICSharpCode.NRefactory.Ast
{
	[Flags]
	public enum Modifiers
	{
		None = 0,
		Public = 0x20
	}

	public abstract class AbstractNode
	{
	}

	public class BlockStatement : AbstractNode
	{
	}

	public class TypeReference : AbstractNode
	{
		public TypeReference(string type, bool isKeyword)
		{
			Type = type;
			IsKeyword = isKeyword;
		}

		public string Type { get; private set; }
		/// <summary>Written with the language's keyword (void, int, ...) where it has one.</summary>
		public bool IsKeyword { get; private set; }
	}

	public class MethodDeclaration : AbstractNode
	{
		public string Name { get; set; }
		public Modifiers Modifier { get; set; }
		public TypeReference TypeReference { get; set; }
		public BlockStatement Body { get; set; }
	}
}
