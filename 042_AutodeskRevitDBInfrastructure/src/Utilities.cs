using System;
using Aec.AlignmentCLR;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// Type of a horizontal curve of an alignment.
    /// </summary>
    public enum HorizontalCurveType
    {
        /// <summary>
        /// Unknown horizontal curve type.
        /// </summary>
        Unknown,
        /// <summary>
        /// Line segment.
        /// </summary>
        Line,
        /// <summary>
        /// Circular arc.
        /// </summary>
        Arc,
        /// <summary>
        /// Spiral curve.
        /// </summary>
        Spiral
    }

  internal class Utilities
    {
        internal static ForgeTypeId GetStationingUnitsType(Document document)
        {
            if (document == null)
              throw new Autodesk.Revit.Exceptions.ArgumentNullException("document");

            Units units = document.GetUnits();
            // Each step may yield null, and any null ends in the exception below rather than a
            // null return.
            ForgeTypeId unitsTypeId = units?.GetFormatOptions(SpecTypeId.Stationing)?.GetUnitTypeId();
            if (unitsTypeId == null)
              throw new Autodesk.Revit.Exceptions.InvalidOperationException("Can't get unit type");

            return unitsTypeId;
        }

        internal static XYZ PointTransformedIntoRevitCoordinates(Document doc, Aec.AlignmentCLR.Vec3d point)
        {
            // The total transform maps survey coordinates into Revit internal coordinates.
            Transform Trf = doc.ActiveProjectLocation.GetTotalTransform();

            // The alignment object has its coordinates expressed in
            // the project coordinate system (which Civil 3D calls
            // "Survey" coordinates).

            // What Revit calls the "project location" is actually an XYZ translation
            // of the "internal" world coordinate system of the Revit project.

            return Trf.OfPoint(new XYZ(point.X, point.Y, point.Z));
        }

        /// <summary>
        /// Uses OfVector, so the translation part of the location is ignored and only rotation
        /// applies to directions.
        /// </summary>
        internal static XYZ VecTransformedIntoRevitCoordinates(Document doc, Aec.AlignmentCLR.Vec3d vec)
        {
            Transform Trf = doc.ActiveProjectLocation.GetTotalTransform();

            // The alignment object has its coordinates expressed in
            // the project coordinate system (which Civil 3D calls
            // "Survey" coordinates).

            // What Revit calls the "project location" is actually an XYZ translation
            // of the "internal" world coordinate system of the Revit project.

            return Trf.OfVector(new XYZ(vec.X, vec.Y, vec.Z));
        }

        internal static XYZ PointTransformedIntoIWXCoordinates(Document doc, XYZ point)
        {
            // The inverse maps internal coordinates back to survey coordinates, the reverse of
            // PointTransformedIntoRevitCoordinates.
            Transform inv = doc.ActiveProjectLocation.GetTotalTransform().Inverse;
            // The alignment object has its coordinates expressed in
            // the project coordinate system (which Civil 3D calls
            // "Survey" coordinates).

            // What Revit calls the "project location" is actually an XYZ translation
            // of the "internal" world coordinate system of the Revit project.
            return inv.OfPoint(point);
        }

        internal static double GetDistanceAtStation(Element alignment, double station)
        {
            string json = AlignmentSchema.GetJSON(alignment);
            // The scaled alignment is native-backed and is disposed after each query, so every
            // call re-parses the stored JSON.
            using (Alignment3d theScaledAlignment = RevitAlignmentData.GetScaledAlignment(json))
            {
                if (alignment == null)
                  throw new Autodesk.Revit.Exceptions.InvalidOperationException("Internal error getting alignment.");

                return theScaledAlignment.GetDistanceAtStation(station);
            }
        }

        internal static double GetStationAtDistance(Element alignment, double distance)
        {
            string json = AlignmentSchema.GetJSON(alignment);
            using (Alignment3d theScaledAlignment = RevitAlignmentData.GetScaledAlignment(json))
            {
                if (alignment == null)
                  throw new Autodesk.Revit.Exceptions.InvalidOperationException("Internal error getting alignment.");

                return theScaledAlignment.GetStationAtDistance(distance);
            }
        }

        internal static double GetAlignmentStartStation(Element alignmentElement)
        {
            // The following function will return the station at the BEGINNING
            // of the alignment, which may not be 0.0.
            return GetStationAtDistance(alignmentElement, 0.0);
        }

        internal static double GetAlignmentEndStation(Element alignmentElement)
        {
            using (Alignment3d theAlignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(alignmentElement)))
            {
                if (theAlignment == null)
                  throw new Autodesk.Revit.Exceptions.InvalidOperationException("Internal error getting alignment.");

                // The end station is read at the full length, so station offsets or equations
                // inside the alignment are honoured.
                return theAlignment.GetStationAtDistance(theAlignment.Length);
            }
        }

        internal static double GetAlignmentLength(string json)
        {
            using (Alignment3d theAlignment = RevitAlignmentData.GetScaledAlignment(json))
            {
                if (theAlignment == null)
                  throw new Autodesk.Revit.Exceptions.InvalidOperationException("Internal error getting alignment.");

                return theAlignment.Length;
            }
        }

        internal static XYZ GetAlignmentStart(string json)
        {
            using (Alignment3d theAlignment = RevitAlignmentData.GetScaledAlignment(json))
            {
                if (theAlignment == null)
                  throw new Autodesk.Revit.Exceptions.InvalidOperationException("Internal error getting alignment.");

                Vec3d pointAtStart = new Vec3d();
                // Distance 0.0 is the first point of the alignment, whatever its starting station.
                StatusCode sc = theAlignment.GetPointAtDistance(0.0, pointAtStart, null);
                if (!Succeeded(sc, "GetAlignmentStart"))
                  throw new Autodesk.Revit.Exceptions.InvalidOperationException("Internal error getting alignment data.");

                return new XYZ(pointAtStart.X, pointAtStart.Y, pointAtStart.Z);
            }
        }

        // This function sets the project position (aka the active project location)
        // to match the given position, but only if the active project location doesn't
        // have a transformation matrix, i.e. it is translation only, ignoring rotation.
        // (A transformation matrix indicates an explicit angle of true north, overriding
        // any orientation from the location's angle of true north.)
        internal static void SetProjectPositionAndSurveyPoint(Document document, XYZ position)
        {
            // Copies the position so the caller's point is not reused for the survey values.
            XYZ survey = new XYZ(position.X, position.Y, position.Z);
            Transform trf = document.ActiveProjectLocation.GetTotalTransform();
            // Only a translation-only location is moved; a location carrying rotation is left
            // untouched and the call silently does nothing.
            if (trf.IsIdentity || trf.IsTranslation)
            {
                // Angle 0.0 means no rotation to true north is introduced.
                ProjectPosition projectPosition = document.Application.Create.NewProjectPosition(survey.X, survey.Y, survey.Z, 0.0);
                if (projectPosition != null)
                {
                    BasePoint bp = BasePoint.GetSurveyPoint(document);
                    // Unclips the survey point before the project position changes.
                    bp.Clipped = false;
                    // XYZ.Zero places the given survey coordinates at the internal origin.
                    document.ActiveProjectLocation.SetProjectPosition(XYZ.Zero, projectPosition);
                }
            }
        }

        /// <summary>
        /// A null document is reported as unsupported instead of throwing.
        /// </summary>
        internal static bool IsSupportedDocument(Autodesk.Revit.DB.Document document)
        {
            // This command and related commands are only supported on project documents
            // and not on family documents.
            return document != null && document.IsFamilyDocument == false;
        }

        internal static ElementId GetAlignmentStationLabelHostId(SpotDimension label)
        {
            if (label == null)
                return ElementId.InvalidElementId;
            ReferenceArray refs = label.References;
            // Returns InvalidElementId when the label has no reference or more than one, so
            // callers get a host only when it is unambiguous.
            if (refs.Size != 1) // assume no more than one; any other is bogus
                return ElementId.InvalidElementId;

            Autodesk.Revit.DB.Reference reference = refs[0];
            return reference.ElementId;
        }

        internal static FilteredElementCollector AlignmentFilter(Document document, ElementId viewId = null)
        {
            // With a view id, only shapes visible in that view are collected. Without one, the
            // whole document is searched.
            FilteredElementCollector collector = viewId == null ? new FilteredElementCollector(document) : new FilteredElementCollector(document, viewId);
            // Alignments are DirectShape elements in the alignment category, the category they are
            // created in and that Alignment.IsValid asks for; any other DirectShape is excluded.
            return collector.OfClass(typeof(DirectShape))?.WherePasses(new ElementCategoryFilter(BuiltInCategory.OST_AlignmentElementSupport)) as FilteredElementCollector;
        }

        internal static bool Succeeded(StatusCode sc, string tag)
        {
            // Warnings still count as success, but they are written to the journal just as errors
            // are.
            bool ok = Alignment3d.succeeded(sc);
            if (!ok || Alignment3d.warning(sc))
                AlignmentsDBApplication.JournalComment(string.Format("CivilAlignments plugin: {0} in {1}, status code {2}", ok ? "warning" : "error", tag, sc));
            return ok;
        }
    }

    // Unpinner helps to ensure that elements are un-pinned before messing around with them,
    // without worrying about exceptions being thrown and leaving elements perpetually pinned.
    class Unpinner : IDisposable
    {
        /// <summary>
        /// Holds the pin state found at construction, so Dispose restores it rather than forcing
        /// the element to be pinned.
        /// </summary>
        bool m_oldValue = false;
        Element m_element = null;

        /// <summary>
        /// Meant for a using block, so the element is re-pinned even when the edit throws. A null
        /// element throws here before anything changes.
        /// </summary>
        public Unpinner(Element element)
        {
            m_oldValue = element.Pinned;
            m_element = element;
            m_element.Pinned = false;
        }

        public void Dispose()
        {
            m_element.Pinned = m_oldValue;
        }
    }
}
