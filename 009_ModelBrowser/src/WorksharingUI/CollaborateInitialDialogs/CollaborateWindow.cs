/*
 * Builds a fixed-size choice window in code, with a bold line for the active document's title, two
 * radio buttons and an OK button. The OK handler stores the choice and sets DialogResult, so the
 * caller reads UseCloudCollaboration after the window closes. F1 opens the URL help.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.UI;

namespace ModelBrowser.WorksharingUI.CollaborateInitialDialogs
{
    /// <summary>
    /// Asks where to collaborate: within the local network (worksharing with a central model) or in
    /// the cloud. Closes with DialogResult true and UseCloudCollaboration set to the choice.
    /// </summary>
    public class CollaborateWindow : Autodesk.UI.Windows.ChildWindow
    {
        public CollaborateWindow(UIApplication app)
        {
            Name = "CollaborateWindow";
            Title = CollaborateUIRes.CollaborateWindowTitle;
            Width = 420;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;

            // Network is checked by default, so pressing OK without a change answers false.
            RadioButton network = new RadioButton { Content = "Within your network", IsChecked = true, Margin = new Thickness(0, 0, 0, 6) };
            RadioButton cloud = new RadioButton { Content = "In the cloud", Margin = new Thickness(0, 0, 0, 12) };
            Button ok = new Button { Content = CollaborateUIRes.CollaborateWindowTitle, IsDefault = true, Width = 100, HorizontalAlignment = HorizontalAlignment.Right };
            ok.Click += (s, e) =>
            {
                // This is stored before DialogResult is set, because setting DialogResult on a
                // modal window closes it.
                UseCloudCollaboration = cloud.IsChecked == true;
                DialogResult = true;
            };

            StackPanel panel = new StackPanel { Margin = new Thickness(16) };
            // With no active document the title line is empty.
            panel.Children.Add(new TextBlock { Text = app.ActiveUIDocument?.Document.Title ?? string.Empty, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 10) });
            panel.Children.Add(network);
            panel.Children.Add(cloud);
            panel.Children.Add(ok);
            Content = panel;
        }

        /// <summary>
        /// Stays false when the window is closed any way other than OK.
        /// </summary>
        public bool UseCloudCollaboration { get; private set; }

        protected override bool OnContextHelp()
        {
            new ContextualHelp(ContextualHelpType.Url, CollaborateUIRes.CollaborateHelpResourceId).Launch();
            return true;
        }
    }
}
