using System;
using System.Collections.Generic;
using System.Linq;
using Analytical = AnalyticalAutomation.AnalyticalElements;
using AnalyticalAutomation.Properties;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Structure;
using DynamoCoreExtensionsTeltaLia;
using Dynamo.Graph.Nodes;
using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt;
using DynamoUnits;
using RevitServices.Transactions;


namespace AnalyticalAutomation.Geometry
{
    /// <summary>
    ///     Helper operations for Analytical Automation - for Revit platform
    /// </summary>
    public static class Surface
    {
        /// <summary>
        /// Indicates whether the Surface is valid for an analytical opening, based on given analytical panel
        /// </summary>
        /// <param name="surface">Surface to be used for definition of the analytical opening</param>
        /// <param name="analyticalPanel">The opening's host</param>
        /// <returns name="bool">Return True if surface is valid for analytical panel opening</returns>
        /// <returns name="exceptionMessage">Exception message for invalid surface</returns>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "bool", "exceptionMessage" })]
        public static Dictionary<string, object> IsValidForAnalyticalOpening(this Autodesk.DesignScript.Geometry.Surface surface,
            Analytical.AnalyticalPanel analyticalPanel)
        {
            if (surface == null)
                throw new ArgumentNullException(nameof(surface));

            if (analyticalPanel == null)
                throw new ArgumentNullException(nameof(analyticalPanel));

            var isValid = surface.IsValidForAnalyticalOpeningWithStatus(analyticalPanel, out var status);

            return new Dictionary<string, object>
            {
                { "bool", isValid }, { "exceptionMessage", status.Message }
            };
        }

        /// <summary>
        /// Indicates whether the Surface is valid for an analytical opening, based on given analytical panel
        /// </summary>
        /// <param name="openingSurface">Surface to be used for creation of the analytical opening</param>
        /// <param name="analyticalPanel">The opening's host</param>
        /// <returns name="status">If true, message is empty and instance of Status enum is Valid</returns>
        internal static bool IsValidForAnalyticalOpeningWithStatus(this Autodesk.DesignScript.Geometry.Surface openingSurface, Analytical.AnalyticalPanel analyticalPanel, out SurfaceValidForAnalyticalOpeningStatus status)
        {
            // Starts as NotValidForRevit so every early false return below carries that status
            // unless a more specific one replaces it.
            status = new SurfaceValidForAnalyticalOpeningStatus(SurfaceValidForAnalyticalOpeningStatusEnum.NotValidForRevit);

            // Null inputs give false with the default status instead of throwing; the public node
            // checks nulls itself before calling.
            if (openingSurface == null || analyticalPanel == null)
                return false;

            Autodesk.DesignScript.Geometry.Surface surface = openingSurface;
            // Poly and NURBS surfaces are accepted only if they explode into exactly one face,
            // which is then validated in place of the original.
            if (openingSurface is PolySurface || openingSurface is NurbsSurface)
            {
                var explodeSrf = openingSurface.Explode();
                if (explodeSrf.Length != 1)
                {
                    status = new SurfaceValidForAnalyticalOpeningStatus(SurfaceValidForAnalyticalOpeningStatusEnum.ChildClassNonTransferableToSingleSurface);
                    return false;
                }

                // The cast can yield null; the resulting exception is caught below and reported as
                // invalid.
                surface = explodeSrf[0] as Autodesk.DesignScript.Geometry.Surface;
            }

            try
            {
                // A surface that cannot produce a curve loop throws here; any such failure counts
                // as invalid, not as an error.
                if (!AnalyticalSurfaceBase.IsCurveLoopValid(surface.SuppsDynRvt().GetCurveLoop()))
                    return false;
            }
            catch (Exception e)
            {
                return false;
            }

            // The opening is tested against the existing panel's element id in the active
            // document, so the panel must belong to that document.
            if (!AnalyticalOpening.IsCurveLoopValidForAnalyticalOpening(surface.SuppsDynRvt().GetCurveLoop(),
                RevitShared.Document, analyticalPanel.InternalElement.Id))
                return false;

            status = new SurfaceValidForAnalyticalOpeningStatus(SurfaceValidForAnalyticalOpeningStatusEnum.Valid);
            return true;
        }

        /// <summary>
        /// Indicates whether the Surface is valid for an analytical opening, based on given analytical panel surface
        /// </summary>
        /// <param name="openingSurface">Surface to be used for creation of the analytical opening</param>
        /// <param name="analyticalPanelSurface">Surface to be used as the opening's host</param>
        /// <returns name="status">If true, message is empty and instance of Status enum is Valid</returns>
        internal static bool IsValidForAnalyticalOpeningWithStatus(this Autodesk.DesignScript.Geometry.Surface openingSurface, Autodesk.DesignScript.Geometry.Surface analyticalPanelSurface, out SurfaceValidForAnalyticalOpeningStatus status)
        {
            // Same rules as the panel overload, but the host is given only as a surface, so a
            // temporary Revit panel is built to test against.
            status = new SurfaceValidForAnalyticalOpeningStatus(SurfaceValidForAnalyticalOpeningStatusEnum.NotValidForRevit);

            if (openingSurface == null || analyticalPanelSurface == null)
                return false;

            Autodesk.DesignScript.Geometry.Surface surface = openingSurface;
            if (openingSurface is PolySurface || openingSurface is NurbsSurface)
            {
                var explodeSrf = openingSurface.Explode();
                if (explodeSrf.Length != 1)
                {
                    status = new SurfaceValidForAnalyticalOpeningStatus(SurfaceValidForAnalyticalOpeningStatusEnum.ChildClassNonTransferableToSingleSurface);
                    return false;
                }

                surface = explodeSrf[0] as Autodesk.DesignScript.Geometry.Surface;
            }

            try
            {
                if (!AnalyticalSurfaceBase.IsCurveLoopValid(surface.SuppsDynRvt().GetCurveLoop()))
                    return false;
            }
            catch (Exception e)
            {
                return false;
            }

            // Creating the temporary panel changes the document, so it needs an open transaction.
            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
            bool isValid = true;
            try
            {
                // The temporary panel exists only to supply a host id for the Revit opening check;
                // it is deleted right after.
                var analyticalPanelRvt = AnalyticalPanel.Create(RevitShared.Document, analyticalPanelSurface.SuppsDynRvt().GetCurveLoop());
                if (!AnalyticalOpening.IsCurveLoopValidForAnalyticalOpening(surface.SuppsDynRvt().GetCurveLoop(),
                    RevitShared.Document, analyticalPanelRvt.Id))
                    isValid = false;

                // If the check or creation throws, this delete is skipped and the temporary panel
                // can remain in the document.
                RevitShared.Document.Delete(analyticalPanelRvt.Id);
            }
            catch (Exception e)
            {
                isValid = false;
            }
            finally
            {
                // Runs on every path so the transaction task is always closed, even when creation
                // or validation throws.
                TransactionManager.Instance.TransactionTaskDone();
            }

            // On failure the status stays NotValidForRevit; no more specific reason is given.
            if (isValid)
                status = new SurfaceValidForAnalyticalOpeningStatus(SurfaceValidForAnalyticalOpeningStatusEnum.Valid);

            return isValid;
        }

        /// <summary>
        /// Indicates that each of the outer perimeter curves is a closed curve, and that none of the outer perimeter curves self-intersect. This is a rule for an outer perimeter curves of the surface to define a valid Revit analytical surface.
        /// </summary>
        /// <param name="surface">Surface to validate.</param>
        /// <returns>Returns a list of polycurves. If the list count is greater than 1, it means that the surface has more outer boundaries, separated in more areas, which cannot be connected into one region.
        /// </returns>
        public static IReadOnlyList<PolyCurve> OuterPerimeterCurves(this Autodesk.DesignScript.Geometry.Surface surface)
        {
            return surface.GallarioDynCore().OuterPerimeterCurves;
        }

       /// <summary>
        /// This method allows you to investigate if the inner perimeter curves of the surface are valid for the Revit analytical opening. The following rules apply to 
        /// the collection of inner loops of the surface:
        /// 1.	The list of all inner perimeter loops of the surface can be equal to zero. In this case, the list of inner perimeter curves is empty. 
        /// 2.	Each item in the list is another list of PolyCurves. Each of the inner perimeter curves is a closed curve that is in the plane of the analytical panel and does not self-intersect. 
        /// </summary>
        /// <param name="surface">Surface to validate.</param>
        /// <returns> Returns lists of polycurves. A list index represents an opening number. If the list count is greater than 1, it means that the surface has more openings, separated in more areas, which cannot be connected into one opening.</returns>
        public static IReadOnlyList<List<PolyCurve>> InnerPerimeterCurves(this Autodesk.DesignScript.Geometry.Surface surface)
        {
            return surface.GallarioDynCore().InnerPerimeterCurves;
        }

        /// <summary>
        /// This method validates whether the Dynamo Surface is valid for a Revit analytical panel.
        /// For more information, see AnalyticalPanel.IsValidCurveLoop(IList(Curve)) on Autodesk.com (http://www.autodesk.com/).
        /// </summary>
        /// <param name="surface"> Any kind of the surface (PolySurface, NurbsSurface)(external boundaries, openings) boundaries of a surface must be planar and a curve loop must be closed.</param>
        /// <param name="checkOpenings">True if the method also validates the openings, false to validate the surface only. True by default.</param>
        /// <returns name="bool"> The Revit analytical panel CurveLoop can be built from a set of curves. This method returns true if the curves are valid for a Revit analytical panel, that is all of the following conditions are met: \n-> The curves in the curve loop are all lines and / or arcs. Any lines must be shorter than 100 feet.\n->1.	Endpoints must match exactly, not approximately.\n ->Each endpoint is a vertex of exactly two curves in the list.\n->No two curves intersect each other.The resulting curve loops are exactly flattened by ignoring the z values and the X,Y curve loops are geometrically valid.</returns>
        [NodeCategory("Query")]
        [MultiReturn(new []{ "bool","exceptionMessage"})]
        public static Dictionary<string, object> IsValidForAnalyticalPanel(this Autodesk.DesignScript.Geometry.Surface surface,
            bool checkOpenings = true)
        {
            if (surface == null)
                throw new ArgumentNullException(nameof(surface));

            var isValidForAnalyticalPanel = surface.IsValidForAnalyticalPanelWithStatus(checkOpenings, out var status);

            return new Dictionary<string, object>
            {
                {"bool", isValidForAnalyticalPanel}, {"exceptionMessage", status.Message}
            };
        }

        /// <summary>
        /// This method validates whether the Dynamo Surface is valid for a Revit analytical panel.
        /// For more information, see AnalyticalPanel.IsValidCurveLoop(IList(Curve)) on Autodesk.com (http://www.autodesk.com/).
        /// </summary>
        /// <param name="surface"> Any kind of the surface (PolySurface, NurbsSurface)(external boundaries, openings) boundaries of a surface must be planar and a curve loop must be closed.</param>
        /// <param name="status">If true, message is empty and instance of Status enum is Valid</param>
        /// <returns> The Revit analytical panel CurveLoop can be built from a set of curves. This method returns true if the curves are valid for a Revit analytical panel, that is all of the following conditions are met: \n-> The curves in the curve loop are all lines and / or arcs. Any lines must be shorter than 100 feet.\n->1.	Endpoints must match exactly, not approximately.\n ->Each endpoint is a vertex of exactly two curves in the list.\n->No two curves intersect each other.The resulting curve loops are exactly flattened by ignoring the z values and the X,Y curve loops are geometrically valid.</returns>
        internal static bool IsValidForAnalyticalPanelWithStatus(this Autodesk.DesignScript.Geometry.Surface surface,
            bool checkOpeningsValidity, out SurfaceValidForAnalyticalPanelStatus status)
        {
            // Poly and NURBS surfaces must explode into a single face; two or more faces fail with
            // ChildClassNonTransferableToSingleSurface.
            if (surface is PolySurface || surface is NurbsSurface)
            {
                var explodeSrf = surface.Explode();
                if (explodeSrf.Length != 1)
                {
                    status = new SurfaceValidForAnalyticalPanelStatus(SurfaceValidForAnalyticalPanelStatusEnum.ChildClassNonTransferableToSingleSurface);
                    return false;
                }
                surface = explodeSrf[0] as Autodesk.DesignScript.Geometry.Surface;
            }

            Autodesk.DesignScript.Geometry.Surface surfaceFromFirstOuterCurve = null;
            try
            {
                // Only the first outer perimeter is used to rebuild a plain patch; further outer
                // loops are not checked here. An open loop makes ByPatch throw, which is reported
                // as NotValidForRevit.
                surfaceFromFirstOuterCurve = Autodesk.DesignScript.Geometry.Surface.ByPatch(surface.GallarioDynCore().OuterPerimeterCurves.FirstOrDefault());
                if (!AnalyticalSurfaceBase.IsCurveLoopValid(surfaceFromFirstOuterCurve.SuppsDynRvt().GetCurveLoop()))
                {
                    status = new SurfaceValidForAnalyticalPanelStatus(SurfaceValidForAnalyticalPanelStatusEnum.NotValidForRevit);
                    return false;
                }
            }
            catch //if curve is not Closed, gives error in this method
            {
                status = new SurfaceValidForAnalyticalPanelStatus(SurfaceValidForAnalyticalPanelStatusEnum.NotValidForRevit);
                return false;
            }


            // Openings are checked only when asked and when the surface has any; otherwise the
            // outer loop alone decides.
            if (checkOpeningsValidity && surface.GallarioDynCore().HasOpenings)
            {

                // Only the first group of inner loops is turned into patches, so openings in later
                // groups are not checked.
                var innerSrfs = surface.GallarioDynCore().InnerPerimeterCurves.FirstOrDefault().Select(Autodesk.DesignScript.Geometry.Surface.ByPatch).ToList();
                
                    foreach (var innerCrv in innerSrfs)
                    {
                        // Each opening is validated against the rebuilt outer patch, which creates
                        // and deletes a temporary panel in the document per opening.
                        if (!innerCrv.IsValidForAnalyticalOpeningWithStatus(surfaceFromFirstOuterCurve, out var openingStatus))
                        {
                            // The opening's own message is appended so the caller sees both the
                            // panel reason and the opening reason.
                            status = new SurfaceValidForAnalyticalPanelStatus(SurfaceValidForAnalyticalPanelStatusEnum.OpeningsNotValid, openingStatus.Message);
                            return false;
                        }
                    }
            }

            status = new SurfaceValidForAnalyticalPanelStatus(SurfaceValidForAnalyticalPanelStatusEnum.Valid);
            return true;
        }

        /// <summary>
        /// Maps a validation result to a localized message; Valid maps to an empty base text.
        /// </summary>
        internal class SurfaceValidForAnalyticalOpeningStatus
        {
            public SurfaceValidForAnalyticalOpeningStatusEnum Status { get; }
            public string Message
            {
                get
                {
                    var msg = string.Empty;

                    if (Status == SurfaceValidForAnalyticalOpeningStatusEnum.ChildClassNonTransferableToSingleSurface)
                        msg = Resources.R122;
                    else if (Status == SurfaceValidForAnalyticalOpeningStatusEnum.NotIntersectingPanelSurface)
                        msg = Resources.R123;
                    else if (Status == SurfaceValidForAnalyticalOpeningStatusEnum.NotInPanelPlane)
                        msg = Resources.R124;
                    else if (Status == SurfaceValidForAnalyticalOpeningStatusEnum.NotValidForRevit)
                        msg = Resources.R125;

                    // AdditionalMessage is null when not passed, so the newline is added only when
                    // extra detail exists.
                    if (AdditionalMessage != null)
                        msg += "\n" + AdditionalMessage;

                    return msg;
                }
            }
            /// <summary>
            /// The initializer is overwritten by the constructor, so an omitted message ends up
            /// null.
            /// </summary>
            public string AdditionalMessage { get; } = string.Empty;

            internal SurfaceValidForAnalyticalOpeningStatus(SurfaceValidForAnalyticalOpeningStatusEnum status,
                string additionalMessage = null)
            {
                Status = status;
                AdditionalMessage = additionalMessage;
            }
        } 

        internal enum SurfaceValidForAnalyticalOpeningStatusEnum
        {
            Valid,
            ChildClassNonTransferableToSingleSurface,
            NotIntersectingPanelSurface,
            NotInPanelPlane,
            NotValidForRevit
        }

        /// <summary>
        /// Panel counterpart of the opening status; Valid gives an empty message.
        /// </summary>
        internal class SurfaceValidForAnalyticalPanelStatus
        {
            internal SurfaceValidForAnalyticalPanelStatusEnum Status { get; }
            internal string Message
            {
                get
                {
                    var msg = "";

                    if (Status == SurfaceValidForAnalyticalPanelStatusEnum.ChildClassNonTransferableToSingleSurface)
                        msg = Resources.R126;
                    else if (Status == SurfaceValidForAnalyticalPanelStatusEnum.OpeningsNotValid)
                        msg = Resources.R127;
                    else if (Status == SurfaceValidForAnalyticalPanelStatusEnum.NotValidForRevit)
                        msg = Resources.R128;

                    if (AdditionalMessage != null)
                        msg += "\n" + AdditionalMessage;

                    return msg;
                }

            }
            private string AdditionalMessage;

            internal SurfaceValidForAnalyticalPanelStatus(SurfaceValidForAnalyticalPanelStatusEnum status,
                string additionalMessage = null)
            {
                Status = status;
                AdditionalMessage = additionalMessage;
            }
        }

        internal enum SurfaceValidForAnalyticalPanelStatusEnum
        {
            Valid,
            ChildClassNonTransferableToSingleSurface,
            OpeningsNotValid,
            NotValidForRevit
        }
    }
}
