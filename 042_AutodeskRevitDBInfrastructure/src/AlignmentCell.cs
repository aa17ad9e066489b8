/*
 * Adds four built-in parameters to an alignment's element (name, description, displayed start and
 * end station) and fills them one at a time. AttachCell has to run first: each setter looks its
 * parameter up with get_Parameter and calls Set on the result without a null check.
 */
namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// The alignment's user-visible values on its DirectShape: name, description and the displayed
    /// station range, as built-in parameters.
    /// </summary>
    internal static class AlignmentCell
    {
        internal static void AttachCell(Element element)
        {
            element.AddParameter(BuiltInParameter.ALIGNMENT_NAME, StorageType.String);
            element.AddParameter(BuiltInParameter.ALIGNMENT_DESCRIPTION, StorageType.String);
            element.AddParameter(BuiltInParameter.ALIGNMENT_DISPLAYED_START_STATION, StorageType.Double);
            element.AddParameter(BuiltInParameter.ALIGNMENT_DISPLAYED_END_STATION, StorageType.Double);
        }

        /// <summary>
        /// A null name or description is stored as an empty string.
        /// </summary>
        internal static void SetName(Element element, string name) => element.get_Parameter(BuiltInParameter.ALIGNMENT_NAME).Set(name ?? "");
        internal static void SetDescription(Element element, string description) => element.get_Parameter(BuiltInParameter.ALIGNMENT_DESCRIPTION).Set(description ?? "");
        internal static void SetDisplayedStartStation(Element element, double station) => element.get_Parameter(BuiltInParameter.ALIGNMENT_DISPLAYED_START_STATION).Set(station);
        internal static void SetDisplayedEndStation(Element element, double station) => element.get_Parameter(BuiltInParameter.ALIGNMENT_DISPLAYED_END_STATION).Set(station);
    }
}
