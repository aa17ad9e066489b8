/*
 * Holds the settings of a task dialog in plain fields and checks combinations as they are set.
 * Title and command-link main text reject newlines. VerificationText and EnableDoNotShowAgain
 * exclude each other, as do ExtraCheckBoxText and EnableMarqueeProgressBar. DefaultButton must
 * name a button already present, so set CommonButtons and call AddCommandLink before setting it.
 * Command links live in a SortedDictionary keyed by their id, which autoSetDefaultButton uses to
 * pick the lowest id. The static Show overloads build a dialog, fill it and call the instance
 * Show.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using ArgumentException = Autodesk.Revit.Exceptions.ArgumentException;
using InvalidOperationException = Autodesk.Revit.Exceptions.InvalidOperationException;

namespace Autodesk.Revit.UI
{
	public partial class TaskDialog : APIObject
	{
		private string m_title;
		private string m_mainInstruction;
		private string m_id;
		private TaskDialogIcon m_mainIcon;
		private string m_mainContent;
		private string m_expandedContent;
		private string m_verificationText;
		private string m_extraCheckBoxText;
		/// <summary>
		/// Nullable: null means no result has been recorded, which WasVerificationChecked and
		/// WasExtraCheckBoxChecked report as not yet shown.
		/// </summary>
		private bool? m_verificationChecked;
		private bool? m_extraCheckBoxChecked;
		private string m_footerText;
		private TaskDialogCommonButtons m_commonButtons;
		private TaskDialogResult m_defaultButton;
		private bool m_allowCancellation;
		private bool m_titleAutoPrefix;
		private bool m_enableMarqueeProgressBar;
		private bool m_enableDoNotShowAgain;
		/// <summary>
		/// The key is the TaskDialogCommandLinkId as an int, and the value is the main and
		/// supporting content joined by a newline; sorted order makes the first entry the lowest
		/// id.
		/// </summary>
		private SortedDictionary<int, string> m_commandLinks;
		public string Title
		{
			get
			{
				return m_title;
			}
			set
			{
				// A title such as "Save\r" is rejected just like one containing \n, so the title
				// stays on one line.
				Module1.lkg(value, "title");
				if (!value.Contains("\n") && !value.Contains("\r"))
				{
					m_title = value;
					return;
				}
				throw new ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 46, "Autodesk::Revit::UI::TaskDialog::Title::set"), "Title cannot contain newline characters.", "title");
			}
		}
		public string MainInstruction
		{
			get
			{
				return m_mainInstruction;
			}
			set
			{
				m_mainInstruction = value;
			}
		}
		public string Id
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}
		public string MainContent
		{
			get
			{
				return m_mainContent;
			}
			set
			{
				m_mainContent = value;
			}
		}
		public string ExpandedContent
		{
			get
			{
				return m_expandedContent;
			}
			set
			{
				m_expandedContent = value;
			}
		}
		public string VerificationText
		{
			get
			{
				return m_verificationText;
			}
			set
			{
				// The check only blocks non-empty text: clearing it with null or empty is allowed
				// even when EnableDoNotShowAgain is on.
				if (!string.IsNullOrEmpty(value) && m_enableDoNotShowAgain)
				{
					throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 100, "Autodesk::Revit::UI::TaskDialog::VerificationText::set"), "VerificationText is not supported in TaskDialogs that have EnableDoNotShowAgain set, clear one or both properties.");
				}
				m_verificationText = value;
			}
		}
		public string ExtraCheckBoxText
		{
			get
			{
				return m_extraCheckBoxText;
			}
			set
			{
				// Same pairing as VerificationText: a non-empty text conflicts with the marquee
				// bar, and an empty one never does.
				if (!string.IsNullOrEmpty(value) && m_enableMarqueeProgressBar)
				{
					throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 114, "Autodesk::Revit::UI::TaskDialog::ExtraCheckBoxText::set"), "ExtraCheckboxText is not supported in TaskDialogs that have EnableMarqueeProgressBar set, clear one or both properties.");
				}
				m_extraCheckBoxText = value;
			}
		}
		public string FooterText
		{
			get
			{
				return m_footerText;
			}
			set
			{
				m_footerText = value;
			}
		}
		public bool AllowCancellation
		{
			get
			{
				return m_allowCancellation;
			}
			set
			{
				m_allowCancellation = value;
			}
		}
		public TaskDialogResult DefaultButton
		{
			get
			{
				return m_defaultButton;
			}
			set
			{
				// Values 0 through 8 are treated as common-button results and checked against
				// CommonButtons; anything else must be a command-link id already added.
				if ((int)value >= 0 && (int)value <= 8)
				{
					// A result with no case below keeps None, and the mask test then passes, since
					// x & None equals None.
					TaskDialogCommonButtons taskDialogCommonButtons = TaskDialogCommonButtons.None;
					switch (value)
					{
						case TaskDialogResult.Ok:
							taskDialogCommonButtons = TaskDialogCommonButtons.Ok;
							break;
						case TaskDialogResult.Cancel:
							taskDialogCommonButtons = TaskDialogCommonButtons.Cancel;
							break;
						case TaskDialogResult.Retry:
							taskDialogCommonButtons = TaskDialogCommonButtons.Retry;
							break;
						case TaskDialogResult.Yes:
							taskDialogCommonButtons = TaskDialogCommonButtons.Yes;
							break;
						case TaskDialogResult.No:
							taskDialogCommonButtons = TaskDialogCommonButtons.No;
							break;
						case TaskDialogResult.Close:
							taskDialogCommonButtons = TaskDialogCommonButtons.Close;
							break;
					}
					// Example: CommonButtons = Ok | Cancel with value Retry gives (Ok|Cancel) &
					// Retry, which is not Retry, so the setter throws.
					if ((m_commonButtons & taskDialogCommonButtons) != taskDialogCommonButtons)
					{
						throw new ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 184, "Autodesk::Revit::UI::TaskDialog::DefaultButton::set"), "Corresponding button not found.", "defaultButton");
					}
				}
				else if (!m_commandLinks.ContainsKey((int)value))
				{
					// Command-link ids are looked up as int keys, so the link must be added with
					// AddCommandLink before it can become the default.
					throw new ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 189, "Autodesk::Revit::UI::TaskDialog::DefaultButton::set"), "Corresponding button not found.", "defaultButton");
				}
				m_defaultButton = value;
			}
		}
		public TaskDialogIcon MainIcon
		{
			get
			{
				return m_mainIcon;
			}
			set
			{
				m_mainIcon = value;
			}
		}
		public TaskDialogCommonButtons CommonButtons
		{
			get
			{
				return m_commonButtons;
			}
			set
			{
				m_commonButtons = value;
			}
		}
		public bool TitleAutoPrefix
		{
			get
			{
				return m_titleAutoPrefix;
			}
			set
			{
				m_titleAutoPrefix = value;
			}
		}
		public bool EnableMarqueeProgressBar
		{
			get
			{
				return m_enableMarqueeProgressBar;
			}
			set
			{
				// Turning the bar off is allowed in any state; only enabling it conflicts with
				// existing extra checkbox text.
				if (!string.IsNullOrEmpty(m_extraCheckBoxText) && value)
				{
					throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 224, "Autodesk::Revit::UI::TaskDialog::EnableMarqueeProgressBar::set"), "EnableMarqueeProgressBar is not supported in TaskDialogs that contain ExtraCheckoxText, clear one or both properties.");
				}
				m_enableMarqueeProgressBar = value;
			}
		}
		public TaskDialog(string title)
		{
			// The title is stored before validation without going through the Title setter, so the
			// newline check does not run here.
			m_title = title;
			// constructed stays false if anything in the try throws, and the finally then disposes
			// the base APIObject before the exception propagates.
			bool constructed = false;
			try
			{
				Module1.lkg(title, "title");
				m_allowCancellation = true;
				m_titleAutoPrefix = true;
				m_enableMarqueeProgressBar = false;
				m_enableDoNotShowAgain = false;
				// The link map is created here, so DefaultButton and AddCommandLink can use it on
				// any constructed dialog.
				m_commandLinks = new SortedDictionary<int, string>();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		public void AddCommandLink(TaskDialogCommandLinkId id, string mainContent)
		{
			// Null supporting content still produces the joined form, e.g. "Save" becomes
			// "Save\n".
			AddCommandLink(id, mainContent, null);
		}
		public void AddCommandLink(TaskDialogCommandLinkId id, string mainContent, string supportingContent)
		{
			Module1.lkg(mainContent, "mainContent");
			if (!mainContent.Contains("\n") && !mainContent.Contains("\r"))
			{
				SortedDictionary<int, string> sortedDictionary = m_commandLinks;
				// Main and supporting text share one string split by a newline, which is why the
				// main text may not contain one; "Open" and "Recent file" give "Open\nRecent
				// file".
				string value = mainContent + "\n" + supportingContent;
				// This is an indexer assignment, so adding the same id twice replaces the earlier
				// text rather than throwing.
				sortedDictionary[(int)id] = value;
				GC.KeepAlive(this);
				return;
			}
			throw new ArgumentException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 404, "Autodesk::Revit::UI::TaskDialog::AddCommandLink"), "CommandLink MainContent cannot contain newline characters.", "mainContent");
		}
		public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons, TaskDialogResult defaultButton)
		{
			// Each overload builds a throwaway dialog; this one sets CommonButtons before
			// DefaultButton so that the button check can find the default.
			TaskDialog taskDialog = new TaskDialog(title);
			taskDialog.MainInstruction = mainInstruction;
			taskDialog.CommonButtons = buttons;
			taskDialog.DefaultButton = defaultButton;
			return taskDialog.Show();
		}
		public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons)
		{
			TaskDialog taskDialog = new TaskDialog(title);
			taskDialog.MainInstruction = mainInstruction;
			taskDialog.CommonButtons = buttons;
			return taskDialog.Show();
		}
		public static TaskDialogResult Show(string title, string mainInstruction)
		{
			// CommonButtons and DefaultButton keep their field defaults here.
			TaskDialog taskDialog = new TaskDialog(title);
			taskDialog.MainInstruction = mainInstruction;
			return taskDialog.Show();
		}
		public bool WasVerificationChecked()
		{
			// The checks run in order: first whether a checkbox was configured at all, then
			// whether a result has been recorded.
			if (string.IsNullOrEmpty(m_verificationText))
			{
				throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 418, "Autodesk::Revit::UI::TaskDialog::WasVerificationChecked"), "This TaskDialog does not show a verification checkbox.");
			}
			if (!m_verificationChecked.HasValue)
			{
				throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 422, "Autodesk::Revit::UI::TaskDialog::WasVerificationChecked"), "The TaskDialog has not yet been shown.");
			}
			bool result = m_verificationChecked.Value;
			GC.KeepAlive(this);
			return result;
		}
		public bool WasExtraCheckBoxChecked()
		{
			// Mirrors WasVerificationChecked for the extra checkbox: no text means no checkbox,
			// and a null result means not shown yet.
			if (string.IsNullOrEmpty(m_extraCheckBoxText))
			{
				throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 434, "Autodesk::Revit::UI::TaskDialog::WasExtraCheckBoxChecked"), "This TaskDialog does not show an extra checkbox.");
			}
			if (!m_extraCheckBoxChecked.HasValue)
			{
				throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 438, "Autodesk::Revit::UI::TaskDialog::WasExtraCheckBoxChecked"), "The TaskDialog has not yet been shown.");
			}
			bool result = m_extraCheckBoxChecked.Value;
			GC.KeepAlive(this);
			return result;
		}
		public void EnableDoNotShowAgain(string dialogId, bool enableDoNotShow, string doNotShowText)
		{
			// Calling with enableDoNotShow false skips the check and still overwrites Id and
			// VerificationText, so passing null clears the text.
			if (!string.IsNullOrEmpty(m_verificationText) && enableDoNotShow)
			{
				throw new InvalidOperationException(new FunctionId("F:\\Ship24.3.5\\2024_px64\\Source\\API\\RevitAPIUI\\Objects\\APITaskDialog.cpp", 474, "Autodesk::Revit::UI::TaskDialog::EnableDoNotShowAgain"), "EnableDoNotShowAgain is not supported in TaskDialogs that contain VerificationText, clear one or both properties.");
			}
			// The fields are written directly, so the VerificationText setter's own check is not
			// re-run against the new flag.
			m_id = dialogId;
			m_enableDoNotShowAgain = enableDoNotShow;
			m_verificationText = doNotShowText;
		}
		internal SortedDictionary<int, string> getCommandLinks()
		{
			// Returns the live dictionary, not a copy, so callers see and can change the stored
			// links.
			return m_commandLinks;
		}
		private void autoSetDefaultButton()
		{
			// Command links take priority: the sorted enumerator's first entry is the smallest id,
			// e.g. links with ids 3 and 1 give 1.
			if (m_commandLinks.Count > 0)
			{
				SortedDictionary<int, string>.Enumerator enumerator = m_commandLinks.GetEnumerator();
				enumerator.MoveNext();
				KeyValuePair<int, string> current = enumerator.Current;
				m_defaultButton = (TaskDialogResult)current.Key;
				return;
			}
			// Otherwise the common buttons are tried in the order Ok, Yes, No, Retry, Cancel,
			// Close, so Yes|No gives Yes; if none matches, m_defaultButton keeps its earlier
			// value.
			TaskDialogCommonButtons taskDialogCommonButtons = m_commonButtons;
			if ((taskDialogCommonButtons & TaskDialogCommonButtons.Ok) != 0)
			{
				m_defaultButton = TaskDialogResult.Ok;
			}
			else if ((taskDialogCommonButtons & TaskDialogCommonButtons.Yes) != 0)
			{
				m_defaultButton = TaskDialogResult.Yes;
			}
			else if ((taskDialogCommonButtons & TaskDialogCommonButtons.No) != 0)
			{
				m_defaultButton = TaskDialogResult.No;
			}
			else if ((taskDialogCommonButtons & TaskDialogCommonButtons.Retry) != 0)
			{
				m_defaultButton = TaskDialogResult.Retry;
			}
			else if ((taskDialogCommonButtons & TaskDialogCommonButtons.Cancel) != 0)
			{
				m_defaultButton = TaskDialogResult.Cancel;
			}
			else if ((taskDialogCommonButtons & TaskDialogCommonButtons.Close) != 0)
			{
				m_defaultButton = TaskDialogResult.Close;
			}
		}
	}
}
