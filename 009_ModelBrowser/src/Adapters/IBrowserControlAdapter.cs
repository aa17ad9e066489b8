/*
 * Common surface for a browser host: its page address and event delivery to the page.
 */
namespace ModelBrowser.Adapters
{
    interface IBrowserControlAdapter
    {
        void HandleEvent(object eventStub, params object[] args);

        string Address { get; set; }
    }
}
