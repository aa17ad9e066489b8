// Stand-in for the text editor of the IDE that 031 hosts (ICSharpCode.SharpDevelop.Editor).
// The types keep the names the callers use; the stand-in has one implementation of each.
using System;
using System.IO;
using ICSharpCode.SharpDevelop.Dom;
using ICSharpCode.SharpDevelop.Dom.Refactoring;

namespace ICSharpCode.SharpDevelop.Editor
{
	public interface ITextEditorProvider
	{
		ITextEditor TextEditor { get; }
	}

	/// <summary>The text of one file; lines and columns count from 1.</summary>
	public class IDocument
	{
		public IDocument(string text)
		{
			Text = text;
		}

		public string Text { get; private set; }

		public event EventHandler Changed;

		public void Insert(int offset, string text)
		{
			Replace(offset, 0, text);
		}

		public void Replace(int offset, int length, string text)
		{
			Text = Text.Substring(0, offset) + text + Text.Substring(offset + length);
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public IDocumentLine GetLine(int lineNumber)
		{
			int offset = 0;
			for (int n = 1; n < lineNumber; n++) {
				offset = Text.IndexOf('\n', offset) + 1;
				if (offset == 0)
					throw new ArgumentOutOfRangeException("lineNumber", lineNumber, "The document has fewer lines.");
			}
			int end = Text.IndexOf('\n', offset);
			if (end < 0)
				end = Text.Length;
			if (end > offset && Text[end - 1] == '\r')
				end--;
			return new IDocumentLine(lineNumber, offset, Text.Substring(offset, end - offset));
		}

		/// <summary>
		/// There is no range check on the column here, so a column past the line's end gives an
		/// offset on a later line; SharpDevelop's AvalonEdit-based document clamps the column to
		/// the line.
		/// </summary>
		public int PositionToOffset(int line, int column)
		{
			return GetLine(line).Offset + column - 1;
		}
	}

	public class IDocumentLine
	{
		internal IDocumentLine(int lineNumber, int offset, string text)
		{
			LineNumber = lineNumber;
			Offset = offset;
			Text = text;
		}

		public int LineNumber { get; private set; }
		public int Offset { get; private set; }
		public string Text { get; private set; }
	}

	public class ITextEditor
	{
		internal ITextEditor(string fileName, IDocument document)
		{
			FileName = fileName;
			Document = document;
			Language = LanguageBinding.ForFile(fileName);
		}

		public string FileName { get; private set; }
		public IDocument Document { get; private set; }
		public LanguageBinding Language { get; private set; }
		public int CaretOffset { get; set; }
		public int SelectionStart { get; private set; }
		public int SelectionLength { get; private set; }

		public void Select(int selectionStart, int selectionLength)
		{
			SelectionStart = selectionStart;
			SelectionLength = selectionLength;
			CaretOffset = selectionStart + selectionLength;
		}
	}

	/// <summary>What the editor knows of a file's language, chosen by its extension.</summary>
	public class LanguageBinding
	{
		LanguageBinding(LanguageProperties properties, FormattingStrategy formattingStrategy)
		{
			Properties = properties;
			FormattingStrategy = formattingStrategy;
		}

		public LanguageProperties Properties { get; private set; }
		public FormattingStrategy FormattingStrategy { get; private set; }

		internal static LanguageBinding ForFile(string fileName)
		{
			switch (Path.GetExtension(fileName).ToLowerInvariant()) {
				case ".cs":
					return new LanguageBinding(new LanguageProperties(new CodeGenerator()), new FormattingStrategy("//"));
				case ".vb":
					return new LanguageBinding(new LanguageProperties(null), new FormattingStrategy("'"));
				case ".py":
					return new LanguageBinding(new LanguageProperties(null), new FormattingStrategy("#"));
				default:
					return new LanguageBinding(new LanguageProperties(null), new FormattingStrategy(null));
			}
		}
	}

	public class FormattingStrategy
	{
		readonly string lineComment;

		internal FormattingStrategy(string lineComment)
		{
			this.lineComment = lineComment;
		}

		/// <summary>Comments out every line the selection touches with the language's line comment.</summary>
		public void SurroundSelectionWithComment(ITextEditor editor)
		{
			// Each touched line gets the marker at its very start, even when it is already
			// commented; SharpDevelop's C# strategy removes the markers instead when every
			// selected line already starts with one.
			if (lineComment == null)
				return;
			IDocument doc = editor.Document;
			int start = editor.SelectionStart, end = start + editor.SelectionLength;
			int lineStart = doc.Text.LastIndexOf('\n', Math.Max(0, start - 1)) + 1;
			if (start == 0)
				lineStart = 0;
			while (lineStart <= end && lineStart < doc.Text.Length) {
				doc.Insert(lineStart, lineComment);
				end += lineComment.Length;
				int next = doc.Text.IndexOf('\n', lineStart);
				if (next < 0 || next >= end)
					break;
				lineStart = next + 1;
			}
			editor.Select(start, end - start);
		}
	}
}
