// Stand-in for the add-in journal client's attribute that names the WPF control a journal class records.
using System;

namespace AddInJournalClient
{
    [AttributeUsage(AttributeTargets.Class)]
    public class JournalControlAttribute : Attribute
    {
        public JournalControlAttribute(Type controlType) { ControlType = controlType; }
        public Type ControlType { get; }
    }
}
