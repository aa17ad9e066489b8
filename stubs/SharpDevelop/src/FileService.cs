// Stand-in for the file and view services of the IDE that 031 hosts (ICSharpCode.SharpDevelop).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpDevelop.Editor;
using ICSharpCode.SharpDevelop.Gui;

namespace ICSharpCode.SharpDevelop
{
	/// <summary>A file open in the workbench; dirty once its text differs from what was read or saved.</summary>
	public class OpenedFile
	{
		internal OpenedFile(string fileName)
		{
			FileName = Path.GetFullPath(fileName);
			Document = new IDocument(File.ReadAllText(FileName));
			Document.Changed += delegate { IsDirty = true; };
		}

		public string FileName { get; private set; }
		public bool IsDirty { get; private set; }
		internal IDocument Document { get; private set; }

		internal void SaveToDisk()
		{
			File.WriteAllText(FileName, Document.Text);
			IsDirty = false;
		}
	}

	/// <summary>A text editor view on one opened file.</summary>
	class TextEditorView : IViewContent, ITextEditorProvider
	{
		public TextEditorView(OpenedFile file)
		{
			PrimaryFile = file;
			TextEditor = new ITextEditor(file.FileName, file.Document);
		}

		public OpenedFile PrimaryFile { get; private set; }
		public ITextEditor TextEditor { get; private set; }
	}

	public static class FileService
	{
		static readonly List<TextEditorView> views = new List<TextEditorView>();

		internal static TextEditorView ActiveView { get; private set; }

		public static IEnumerable<OpenedFile> OpenedFiles {
			get { return views.Select(v => v.PrimaryFile); }
		}

		/// <summary>The open file's text, or null when the file is not open.</summary>
		internal static string GetOpenText(string fileName)
		{
			TextEditorView view = Find(fileName);
			return view == null ? null : view.PrimaryFile.Document.Text;
		}

		static TextEditorView Find(string fileName)
		{
			string full = Path.GetFullPath(fileName);
			return views.FirstOrDefault(v => v.PrimaryFile.FileName == full);
		}

		/// <summary>Shows the file's view, opening the file first when it is not open.</summary>
		public static IViewContent OpenFile(string fileName)
		{
			TextEditorView view = Find(fileName);
			if (view == null) {
				view = new TextEditorView(new OpenedFile(fileName));
				views.Add(view);
			}
			ActiveView = view;
			return view;
		}

		public static IViewContent JumpToFilePosition(string fileName, int line, int column)
		{
			var view = (TextEditorView)OpenFile(fileName);
			view.TextEditor.CaretOffset = view.TextEditor.Document.PositionToOffset(line, column);
			return view;
		}
	}

	public static class DocumentUtilitites
	{
		/// <summary>The spaces and tabs that start at offset.</summary>
		public static string GetWhitespaceAfter(IDocument document, int offset)
		{
			int end = offset;
			while (end < document.Text.Length && (document.Text[end] == ' ' || document.Text[end] == '\t'))
				end++;
			return document.Text.Substring(offset, end - offset);
		}
	}
}
