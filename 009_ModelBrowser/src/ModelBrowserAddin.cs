namespace ModelBrowser
{
    /// <summary>
    /// The home-screen add-in's journal names. OpenModelWrapper imports this class statically; the
    /// event names themselves are in ModelBrowserAddinEvent.
    /// </summary>
    public static class ModelBrowserAddin
    {
    }

    /// <summary>
    /// Names of the add-in's journaled events. A journaled open is
    /// "&lt;OpenDocumentEvent&gt;:&lt;action&gt;:&lt;model json&gt;".
    /// </summary>
    public static class ModelBrowserAddinEvent
    {
        public const string OpenDocumentEvent = "ModelBrowserOpenDocument";
    }
}
