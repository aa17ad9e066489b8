// Stand-in for the host's half of TaskDialog: showing it. The question goes to the host's user
// (HostUser.Answer); the answer names a button or a command link.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.UI
{
    public partial class TaskDialog
    {
        private static readonly TaskDialogCommonButtons[] s_buttons =
            { TaskDialogCommonButtons.Ok, TaskDialogCommonButtons.Yes, TaskDialogCommonButtons.No, TaskDialogCommonButtons.Cancel, TaskDialogCommonButtons.Retry, TaskDialogCommonButtons.Close };

        public TaskDialogResult Show()
        {
            var options = s_buttons.Where(b => (m_commonButtons & b) != 0).Select(b => b.ToString()).ToList();
            foreach (var link in m_commandLinks)
                options.Add("CommandLink" + (link.Key - 1000) + ": " + link.Value.Split('\n')[0]);
            if (options.Count == 0)
                options.Add(TaskDialogCommonButtons.Close.ToString());
            string text = m_title + ": " + m_mainInstruction + (string.IsNullOrEmpty(m_mainContent) ? "" : "\n" + m_mainContent);
            string answer = HostUser.Ask(HostQuestionKind.TaskDialog, text, options)?.Trim();
            // Both check boxes read as unchecked after Show in this stub, unlike Revit, where they
            // report what the user ticked.
            m_verificationChecked = false;
            m_extraCheckBoxChecked = false;
            string chosen = options.FirstOrDefault(o => answer != null && o.Split(':')[0].Equals(answer, StringComparison.OrdinalIgnoreCase));
            if (chosen == null)
                return m_allowCancellation ? TaskDialogResult.Cancel : TaskDialogResult.Close;
            chosen = chosen.Split(':')[0];
            return chosen.StartsWith("CommandLink")
                ? (TaskDialogResult)(1000 + int.Parse(chosen.Substring("CommandLink".Length)))
                : (TaskDialogResult)Enum.Parse(typeof(TaskDialogResult), chosen);
        }
    }
}
