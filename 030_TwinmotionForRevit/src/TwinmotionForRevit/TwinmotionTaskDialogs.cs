/*
 * Shows modal Revit task dialogs whose text, buttons, icon and links come from a static table
 * keyed by short strings. Each public method passes a fixed key to a private helper. The helper
 * copies that entry onto a new TaskDialog and shows it. If the command link is chosen, it starts a
 * process with the entry's link. Nothing here changes the table after initialization.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;


namespace TwinmotionForRevit
{

	public class TwinmotionTaskDialogs
	{
		public const string HelpResourceId = "ID_TWINMOTION_HELP";

		/// <summary>
		/// Built once when the type initializes. It can use DialogCommandLink_TM before that
		/// field's declaration because constants are compile-time values.
		/// </summary>
		private static Dictionary<string, TwinmotionTaskDialog> TwinmotionTaskDialogMap = new Dictionary<string, TwinmotionTaskDialog>
		{
			{ "TM", new TwinmotionTaskDialog
				{
					Title = TwinmotionResource.DialogTitle_TM,
					MainInstruction = TwinmotionResource.DialogMainInstruction_TM,
					MainContent = TwinmotionResource.DialogMainContent_TM,
					CommandLinkMainContent = TwinmotionResource.DialogCommandLinkText_TM,
					CommandLinkURL = DialogCommandLink_TM,
					CommonButtons = TaskDialogCommonButtons.Close,
					DefaultButton = TaskDialogResult.Close,
					FooterText = TwinmotionResource.DialogFooterText_TM
				} 
			},
			{ "GD", new TwinmotionTaskDialog
				{
					Title = TwinmotionResource.DialogTitle_GD,
					MainInstruction = TwinmotionResource.DialogMainInstruction_GD,
					MainContent = TwinmotionResource.DialogMainContent_GD,
					CommonButtons = TaskDialogCommonButtons.Close,
					DefaultButton = TaskDialogResult.Close,
					FooterText = TwinmotionResource.DialogFooterText_GD,
					MainIcon = TaskDialogIcon.TaskDialogIconWarning,
					FooterLinkURL = "https://help.vendor.example/view/RVT/2024/ENU/?guid=GUID-BDD6303D-063C-4B1D-B3B1-6783137FFFD0"
				} 
			}
		};

		public const string DialogCommandLink_TM = "https://manage.vendor.example/products";

		private static void ShowTaskDialog(string componentName)
		{
			// Every lookup uses the indexer, so a key missing from the table throws
			// KeyNotFoundException; both callers pass keys that exist.
			TaskDialog mainDialog = new TaskDialog(TwinmotionTaskDialogMap[componentName].Title);
			mainDialog.MainInstruction = TwinmotionTaskDialogMap[componentName].MainInstruction;
			mainDialog.MainContent = TwinmotionTaskDialogMap[componentName].MainContent;
			mainDialog.TitleAutoPrefix = false;
			mainDialog.CommonButtons = TwinmotionTaskDialogMap[componentName].CommonButtons;
			mainDialog.DefaultButton = TwinmotionTaskDialogMap[componentName].DefaultButton;
			// The command link is added only when its text is set, which in this table is true for
			// the "TM" entry alone.
			if (!String.IsNullOrEmpty(TwinmotionTaskDialogMap[componentName].CommandLinkMainContent))
			{
				mainDialog.AddCommandLink(Autodesk.Revit.UI.TaskDialogCommandLinkId.CommandLink1,
				TwinmotionTaskDialogMap[componentName].CommandLinkMainContent, TwinmotionTaskDialogMap[componentName].CommandLinkSupportContent);
			}
			mainDialog.MainIcon = TwinmotionTaskDialogMap[componentName].MainIcon;
			// The footer is always wrapped in an anchor built from the entry's footer link and
			// text.
			mainDialog.FooterText = $"<a href=\"{TwinmotionTaskDialogMap[componentName].FooterLinkURL}\">{TwinmotionTaskDialogMap[componentName].FooterText}</a>";
			mainDialog.Id = HelpResourceId;
			// Show blocks until the user closes the dialog, then returns the button or link that
			// was chosen.
			TaskDialogResult tResult = mainDialog.Show();

			//If Command Link, redirect the user
			if (tResult == TaskDialogResult.CommandLink1)
				System.Diagnostics.Process.Start(TwinmotionTaskDialogMap[componentName].CommandLinkURL);
		}

		public static void ShowTwinmotionIsNotInstalled()
		{
			ShowTaskDialog("TM");
		}

		public static void ShowTwinmotionGPUDisabled()
		{
			ShowTaskDialog("GD");
		}
	}
}
