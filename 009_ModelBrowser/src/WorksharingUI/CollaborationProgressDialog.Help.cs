using System.Windows;

namespace ModelBrowser.WorksharingUI
{
    public partial class CollaborationProgressDialog
    {
        /// <summary>The dialog's help link shows the same help as F1.</summary>
        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            OnContextHelp();
        }
    }
}
