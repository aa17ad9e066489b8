using System.Windows;
using System.Windows.Interop;
using ModelBrowser.Properties;
using System.ComponentModel;

namespace ModelBrowser
{
    /// <summary>
    /// Interaction logic for PreloadingWindow.xaml
    /// </summary>
    public partial class PreloadingWindow : Window
    {
        public PreloadingWindow(System.IntPtr parentHandler, PreloadingViewModel viewModel)
        {
            // The owner is set through the native handle, which keeps this dialog above the host
            // window.
            WindowInteropHelper helper = new WindowInteropHelper(this);
            helper.Owner = parentHandler;

            DataContext = viewModel;
            InitializeComponent();
            Title = ModelBrowser.Properties.Resources.String_Revit_SaveAsCloudModelDialogTitle;
            // Subscribes only when HasBIM360Entitlement is set. The view model leaves it null when no
            // collaborate server is available.
            if (viewModel.HasBIM360Entitlement != null)
                viewModel.HasBIM360Entitlement.PropertyChanged += OnLoadingFinished;
        }

        public void OnLoadingFinished(object sender, PropertyChangedEventArgs e)
        {
            // Unsubscribes before closing, so the window closes only once when Result is reported.
            if (e.PropertyName == "Result")
            {
                ((DataContext as PreloadingViewModel).HasBIM360Entitlement).PropertyChanged -= OnLoadingFinished;
                Close();
            }           
        }
    }
}
