// Stand-in for a question the host puts to its user: its kind, its text and the answers offered.
using System.Collections.Generic;

namespace Autodesk.Revit.HostStandIn
{
    public class HostQuestion
    {
        internal HostQuestion(HostQuestionKind kind, string text, IList<string> options) { Kind = kind; Text = text; Options = options; }
        public HostQuestionKind Kind { get; }
        public string Text { get; }
        public IList<string> Options { get; }
        public override string ToString() => Kind + ": " + Text + (Options.Count > 0 ? " [" + string.Join(" | ", Options) + "]" : "");
    }
}
