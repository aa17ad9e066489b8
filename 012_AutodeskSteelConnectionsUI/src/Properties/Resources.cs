namespace Autodesk.SteelConnectionsUI.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The add-in's strings (Resources.resx): the ranges list's texts and the pages' prompts.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Autodesk.SteelConnectionsUI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string RvtExtString_RangesListTitle
        {
            get { return ResourceManager.GetString("RvtExtString_RangesListTitle", Culture); }
        }

        internal static string RvtExtString_RangesListNewItem
        {
            get { return ResourceManager.GetString("RvtExtString_RangesListNewItem", Culture); }
        }

        internal static string RvtExtString_RangesListInvalidItem
        {
            get { return ResourceManager.GetString("RvtExtString_RangesListInvalidItem", Culture); }
        }
    }
}
