// Stand-in for the host's user: what the host asks the user (a task dialog, a pick in the model,
// a file dialog) goes through Answer, which the host program (or a test) sets; the journal
// comments the add-ins write are collected here for the host to print.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.HostStandIn
{
    public static class HostUser
    {
        /// <summary>Answers a question of the host; null (or no answer set) means the user cancelled.</summary>
        public static Func<HostQuestion, string> Answer { get; set; }

        public static List<string> Journal { get; } = new List<string>();

        public static event Action<string> JournalWritten;

        internal static string Ask(HostQuestionKind kind, string text, IList<string> options) =>
            Answer?.Invoke(new HostQuestion(kind, text, options ?? new string[0]));

        public static void WriteJournal(string comment)
        {
            Journal.Add(comment);
            JournalWritten?.Invoke(comment);
        }
    }
}
