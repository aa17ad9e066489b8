/*
 * Lets callers check and invoke a page-supplied callback, whatever browser engine supplied it.
 */
namespace ModelBrowser.Adapters
{
    interface IJavaScriptCallbackAdpater
    {
        bool CanExecute { get; }

        void ExecuteAsync(params object[] args);

    }
}
