namespace ModelBrowser.WorksharingUI.CollaborateInitialDialogs
{
    /// <summary>Document checks of the collaborate commands.</summary>
    public static class Utils
    {
        /// <summary>A document that was never saved has no path.</summary>
        public static bool DocumentWasNeverSaved(Autodesk.Revit.DB.Document doc)
        {
            return string.IsNullOrEmpty(doc.PathName);
        }
    }
}
