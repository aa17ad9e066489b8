// Stand-in for the host's add-in journaling client: JournalControlAttribute, naming the control
// type a journal wrapper records.

using System;

namespace AddInJournalClient
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JournalControlAttribute : Attribute
    {
        public JournalControlAttribute(Type controlType)
        {
            ControlType = controlType;
        }

        public Type ControlType { get; }
    }
}
