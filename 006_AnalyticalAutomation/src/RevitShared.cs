/*
 * Gives shared access to the active Revit document and the comparison tolerance used by the
 * geometry and type-matching checks.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using RevitServices.Persistence;

namespace AnalyticalAutomation
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public static class RevitShared
    {
        public static Document Document
        {
            get
            {
                // Read on every access, so callers always get the document open at that moment.
                return DocumentManager.Instance.CurrentDBDocument;
            }
        }

        /// <summary>
        /// Settable, so changing it affects every AlmostEquals check made afterwards.
        /// </summary>
        public static double Tolerance { get; set; } = 0.0000001;
    }
}
