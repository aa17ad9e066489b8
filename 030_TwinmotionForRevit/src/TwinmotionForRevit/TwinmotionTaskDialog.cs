/*
 * Holds the settings for a Twinmotion task dialog as plain public fields, with the title taken
 * from a resource string and the footer link defaulting to "#".
 */
using System.Windows;
using Autodesk.Revit.UI;

namespace TwinmotionForRevit
{
    public class TwinmotionTaskDialog
    {
        public string Title = TwinmotionResource.DialogTitle_TM;
        public string MainInstruction;
        public string MainContent;
        public string CommandLinkMainContent;
        public string CommandLinkSupportContent;
        public string CommandLinkURL;
        public TaskDialogCommonButtons CommonButtons;
        public TaskDialogResult DefaultButton;
        public TaskDialogIcon MainIcon;
        public string FooterText;
        public string FooterLinkURL = "#";
    }
}
