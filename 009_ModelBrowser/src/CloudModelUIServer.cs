namespace ModelBrowser
{
    /// <summary>
    /// The add-in's cloud-model UI server, registered with the host at start-up so that the host's
    /// own cloud-model commands find the add-in's user interface registered. The host stand-in
    /// keeps the registration and makes no calls on it.
    /// </summary>
    internal class CloudModelUIServer
    {
    }
}
