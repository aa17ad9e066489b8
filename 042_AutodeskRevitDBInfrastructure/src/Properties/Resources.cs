/*
 * Reads three alignment strings from the assembly's embedded resources. They go through one
 * ResourceManager, made on first use, and Culture chooses the language.
 */
namespace Autodesk.Revit.DB.Infrastructure.Properties
{
    /// <summary>
    /// The alignments' strings, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new System.Resources.ResourceManager("Autodesk.Revit.DB.Infrastructure.Properties.Resources", typeof(Resources).Assembly));

        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// A null Culture makes GetString use the current UI culture; a name that is not in the
        /// resources gives null.
        /// </summary>
        internal static string AlignmentTypeName => ResourceManager.GetString("AlignmentTypeName", Culture);
        internal static string DefaultAlignmentApplicationId => ResourceManager.GetString("DefaultAlignmentApplicationId", Culture);
        internal static string DefaultAlignmentApplicationDataId => ResourceManager.GetString("DefaultAlignmentApplicationDataId", Culture);
    }
}
