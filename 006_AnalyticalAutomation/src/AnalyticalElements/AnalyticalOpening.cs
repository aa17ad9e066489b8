/*
 * Wraps an existing Revit analytical opening for Dynamo and exposes its outer contour as a
 * DesignScript surface. The only constructor is internal. It goes through SafeInit to store the
 * Revit object together with its ElementId and UniqueId. Nothing here creates or modifies
 * openings. The class is read-only over the document.
 */
namespace AnalyticalAutomation.AnalyticalElements
{
    using Autodesk.DesignScript.Geometry;
    using DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt;
    using DynamoServices;
    using RevitServices.Transactions;

    /// <summary>
    /// This class wraps an existing Revit analytical opening
    /// and gives access to the surface of its outer contour.
    /// </summary>
    /// <family>analyticalOpening</family>
    [RegisterForTrace]
    public class AnalyticalOpening : Revit.Elements.Element
    {
        internal Autodesk.Revit.DB.Structure.AnalyticalOpening InternalAnalyticalOpening { get; private set; }

        public override Autodesk.Revit.DB.Element InternalElement { get { return InternalAnalyticalOpening; } }

        /// <summary>
        /// Reads the active document on each access rather than holding a reference to it.
        /// </summary>
        private static Autodesk.Revit.DB.Document document { get { return RevitShared.Document; } }

        internal AnalyticalOpening( Autodesk.Revit.DB.Structure.AnalyticalOpening analyticalOpening ) // Constructor used for existing analytical opening
        {
            SafeInit( () =>
            {
                InitExistingAnalyticalOpening( analyticalOpening );
            } );
        }

        private void InitExistingAnalyticalOpening( Autodesk.Revit.DB.Structure.AnalyticalOpening analyticalOpening )
        {
            InternalSetAnalyticalOpening( analyticalOpening );
        }

        private void InternalSetAnalyticalOpening( Autodesk.Revit.DB.Structure.AnalyticalOpening analyticalOpening )
        {
            this.InternalAnalyticalOpening = analyticalOpening;
            this.InternalElementId = analyticalOpening.Id;
            this.InternalUniqueId = analyticalOpening.UniqueId;
        }

        /// <summary>
        /// The surface of this analytical opening.
        /// </summary>
        public Surface Surface
        {
            get
            {
                // Returns null once the wrapped opening is missing or no longer valid, for example
                // after it has been deleted, instead of touching a dead object.
                if( this.InternalAnalyticalOpening != null && this.InternalAnalyticalOpening.IsValidObject )
                {
                    // Converts the outer contour into a surface on each access, so the result
                    // follows the opening's current shape.
                    return this.InternalAnalyticalOpening.GetOuterContour().SuppsDynRvt().GetSurface();
                }
                return null;
            }
        }
    }
}
