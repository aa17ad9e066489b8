// Stand-in for the host UI library's ChildWindow: a WPF window owned by a host window, with F1 help.
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Autodesk.UI.Windows
{
    public class ChildWindow : Window
    {
        /// <summary>Makes the window a child of the given host window.</summary>
        public void SetParent(IntPtr parent)
        {
            new WindowInteropHelper(this).Owner = parent;
        }

        /// <summary>F1 asks the window for its help; true when it showed some.</summary>
        protected virtual bool OnContextHelp() => false;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.F1)
                e.Handled = OnContextHelp();
            base.OnKeyDown(e);
        }
    }
}
