// The coordination-model database's strings (Resources.resx beside this file).
namespace Autodesk.CoordinationModelDB.Properties
{
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Autodesk.CoordinationModelDB.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string String_ExternalDataStatusLoaded
        {
            get { return ResourceManager.GetString("String_ExternalDataStatusLoaded", resourceCulture); }
        }
    }
}
