// Stand-in for the add-in journal client's WPF journal control: attached to a control of the type its
// JournalControl attribute names, it listens to the control's routed events and records actions.
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace AddInJournalClient
{
    public abstract class WPFJournalControl
    {
        public Control WPFControl { get; private set; }

        public abstract void AddEventHandlers();

        /// <summary>Attaches the journal controls written for this control's type (in its assembly).</summary>
        public static void Attach(Control control)
        {
            foreach (Type type in control.GetType().Assembly.GetTypes())
            {
                var attribute = type.GetCustomAttribute<JournalControlAttribute>();
                if (attribute == null || attribute.ControlType != control.GetType() || !typeof(WPFJournalControl).IsAssignableFrom(type))
                    continue;
                var journal = (WPFJournalControl)Activator.CreateInstance(type);
                journal.WPFControl = control;
                journal.AddEventHandlers();
            }
        }

        /// <summary>Calls the named method of this journal control when the routed event reaches the control.</summary>
        protected void AddEventHandler(RoutedEvent routedEvent, string methodName)
        {
            MethodInfo method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == methodName);
            WPFControl.AddHandler(routedEvent, Delegate.CreateDelegate(routedEvent.HandlerType, this, method));
        }

        protected T Get<T>() where T : class => WPFControl as T;

        protected void Record(string action, params string[] args) => JournalWriter.WriteAction(WPFControl.Name, action, args);
    }
}
