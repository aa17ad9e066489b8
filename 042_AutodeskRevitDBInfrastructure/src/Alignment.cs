using System;
using System.Collections.Generic;
using System.Linq;
using Aec.AlignmentCLR;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Infrastructure.Properties;
using ArgumentException = Autodesk.Revit.Exceptions.ArgumentException;
using ArgumentNullException = Autodesk.Revit.Exceptions.ArgumentNullException;
using InvalidOperationException = Autodesk.Revit.Exceptions.InvalidOperationException;

namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// A handle that stores only the document and element id, never the element itself. Every
    /// member looks the DirectShape up again, so an instance held across edits sees the current
    /// state or becomes invalid when the element is deleted.
    /// </summary>
    public class Alignment
    {
        // Id of the corresponding alignment DirectShape.
        private ElementId AlignmentId { get; set; } = ElementId.InvalidElementId;

        private Document Document { get; set; }

        /// <summary>
        /// The corresponding DirectShape element.
        /// </summary>
        /// <value>A DirectShape element if the alignment is valid, null otherwise.</value>
        public Element Element { get => Document?.GetElement(AlignmentId); }

        /// <summary>
        /// Checks if the alignment that created this instance still exists in the project.
        /// </summary>
        /// <returns>True if the underlying alignment still exists, false otherwise.</returns>
        public bool IsValid()
        {
            // Checking the document first makes this return false instead of throwing once the
            // document is closed or unsupported.
            if (!Utilities.IsSupportedDocument(Document))
                return false;

            return IsValid(Element);
        }

        /// <summary>
        /// Determines if an element is a valid alignment element.
        /// </summary>
        /// <param name="element">The element to check.</param>
        /// <returns>True if the element is valid, false otherwise.</returns>
        public static bool IsValid(Element element)
        {
            // Both the DirectShape type and the alignment category are required. A DirectShape in
            // another category, or another element in this category, is rejected.
            return element is DirectShape && element.Category?.BuiltInCategory == BuiltInCategory.OST_AlignmentElementSupport;
        }

        private Alignment() { }

        /// <summary>
        /// Returns the alignments in the document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>Collection of Alignment objects in the specified document.</returns>
        public static ICollection<Alignment> GetAlignments(Document document)
        {
            ICollection<Alignment> alignments = new List<Alignment>();

            FilteredElementCollector alignmentCollector = Utilities.AlignmentFilter(document);

            IList<Element> alignmentIds = alignmentCollector.ToElements();
            foreach (Element alignmentElement in alignmentIds)
            {
                // Every collected element is passed to Get, which throws for elements that fail
                // IsValid. The filter must therefore return only alignment DirectShapes.
                Alignment alignment = Get(alignmentElement);
                if (alignment != null)
                {
                    alignments.Add(alignment);
                }
            }

            return alignments;
        }

        /// <summary>
        /// Returns the visible alignments in the specied view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>Collection of visible Alignment objects in the specified view.</returns>
        public static ICollection<Alignment> GetAlignments(View view)
        {
            ICollection<Alignment> alignments = new List<Alignment>();

            FilteredElementCollector alignmentCollector = Utilities.AlignmentFilter(view.Document, view.Id);

            IList<Element> alignmentIds = alignmentCollector.ToElements();
            foreach (Element alignmentElement in alignmentIds)
            {
                Alignment alignment = Get(alignmentElement);
                if (alignment != null)
                {
                    alignments.Add(alignment);
                }
            }

            return alignments;
        }

        /// <summary>
        /// The unique ID of the alignment.
        /// </summary>
        /// <value>GUID of the alignment.</value>
        public Guid GUID
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("Invalid alignment");

                return new Guid(AlignmentSchema.GetGUID(Element));
            }
        }

        /// <summary>
        /// Name of the alignment.
        /// </summary>
        /// <value>The name of the alignment.</value>
        public string Name
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("Invalid alignment");

                Parameter nameParameter = Element.get_Parameter(BuiltInParameter.ALIGNMENT_NAME);
                return nameParameter.AsString();
            }
        }

        /// <summary>
        /// Description of the alignment.
        /// </summary>
        /// <value>A description of the alignment</value>
        public string Description
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("Invalid alignment");

                Parameter descriptionParameter = Element.get_Parameter(BuiltInParameter.ALIGNMENT_DESCRIPTION);
                return descriptionParameter.AsString();
            }
        }

        /// <summary>
        /// Start station of the Alignment.
        /// </summary>
        /// <value>The start station of the alignment.</value>
        public double StartStation
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("Invalid alignment");

                return Utilities.GetAlignmentStartStation(Element);
            }
        }

        /// <summary>
        /// End station of the Alignment.
        /// </summary>
        /// <value>The end station of the alignment.</value>
        public double EndStation
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("Invalid alignment");

                return Utilities.GetAlignmentEndStation(Element);
            }
        }

        /// <summary>
        /// Start station of the displayed portion of the alignment.
        /// </summary>
        /// <value>The start station of the displayed portion of the alignment.</value>
        public double DisplayedStartStation
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("Invalid alignment");

                Parameter displayedStartStationParameter = Element.get_Parameter(BuiltInParameter.ALIGNMENT_DISPLAYED_START_STATION);
                return displayedStartStationParameter.AsDouble();
            }
        }

        /// <summary>
        /// End station of the displayed portion of the alignment.
        /// </summary>
        /// <value>The end station of the displayed portion of the alignment.</value>
        public double DisplayedEndStation
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("Invalid alignment");

                Parameter displayedEndStationParameter = Element.get_Parameter(BuiltInParameter.ALIGNMENT_DISPLAYED_END_STATION);
                return displayedEndStationParameter.AsDouble();
            }
        }

        /// <summary>
        /// Endpoints of horizontal curves within the displayed portion of the alignment.
        /// </summary>
        /// <returns>A collection of HorizontalCurveEndpoint objects.</returns>
        public IList<HorizontalCurveEndpoint> GetDisplayedHorizontalCurveEndpoints()
        {
            // The alignment is rebuilt from stored JSON on each call and disposed afterwards, so
            // nothing is cached between calls.
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                double startDistance = alignment.GetDistanceAtStation(DisplayedStartStation);
                double endDistance = alignment.GetDistanceAtStation(DisplayedEndStation);
                // The displayed range is converted from stations to distances because curve-end
                // data is queried by distance.
                IList<Tuple<double, Vec3d, HCurveType, HCurveType>> hCurveEndsData = RevitAlignmentData.GetDisplayedHorizontalCurveEndsData(alignment, startDistance, endDistance);

                IList<HorizontalCurveEndpoint> displayedHorizontalCurveEnds = new List<HorizontalCurveEndpoint>();
                foreach (Tuple<double, Vec3d, HCurveType, HCurveType> hCurveEndData in hCurveEndsData)
                {
                    HorizontalCurveEndpoint hCurveEnd = new HorizontalCurveEndpoint();
                    hCurveEnd.Station = hCurveEndData.Item1;
                    hCurveEnd.PreviousCurveType = HorizontalCurveEndpoint.ToHorizontalCurveType(hCurveEndData.Item3);
                    hCurveEnd.NextCurveType = HorizontalCurveEndpoint.ToHorizontalCurveType(hCurveEndData.Item4);
                    displayedHorizontalCurveEnds.Add(hCurveEnd);
                }

                return displayedHorizontalCurveEnds;
            }
        }

        /// <summary>
        /// Find an alignment element by its unique ID.
        /// </summary>
        /// <param name="document">Revit document to query.</param>
        /// <param name="guid">Alignment ID in the document.</param>
        /// <returns>The alignment, or null if none was found.</returns>
        public static Alignment Get(Document document, Guid guid)
        {
            if (document == null)
                throw new ArgumentNullException("document");

            if (!Utilities.IsSupportedDocument(document))
                throw new InvalidOperationException("unsupported document");

            FilteredElementCollector alignmentCollector = Utilities.AlignmentFilter(document);

            IList<Element> alignmentIds = alignmentCollector.ToElements();
            foreach (Element alignmentId in alignmentIds)
            {
                string id = AlignmentSchema.GetGUID(alignmentId);
                // The comparison is an exact ordinal string match against Guid.ToString, which is
                // lowercase and hyphenated. A stored GUID in another text form would not match.
                if (guid.ToString().CompareTo(id) == 0)
                {
                    return new Alignment() { Document = document, AlignmentId = alignmentId.Id };
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the Alignment object that created the alignment element passed in to this method.
        /// </summary>
        /// <param name="alignmentElement">Alignment element.</param>
        /// <returns>The alignment that owns the corresponding alignment element.</returns>
        public static Alignment Get(Element alignmentElement)
        {
            if (!IsValid(alignmentElement))
            {
                throw new ArgumentException("Invalid alignment element.", "alignmentElement");
            }

            string guidString = AlignmentSchema.GetGUID(alignmentElement);

            // Return null if no GUID was found on the alignment element, since there is
            // no corresponding Alignment object.
            if (String.IsNullOrEmpty(guidString))
                return null;
            // This performs a second document-wide search by GUID. If several elements share a
            // GUID, the first found is returned, which may not be this element.
            return Get(alignmentElement.Document, new Guid(guidString));
        }

        /// <summary>
        /// Determines if the stationing units passed in the alignment element match the stationing units of the document.
        /// </summary>
        /// <returns>True if the stationing units are the same, false otherwise.</returns>
        internal static bool MatchesDocumentStationingUnits(Element alignmentElement)
        {
            ForgeTypeId alignmentStationingUnits = new ForgeTypeId(AlignmentSchema.GetGeometryStationingUnits(alignmentElement));
            // The comparison is by type name, so units count as equal when their type ids share a
            // name.
            ForgeTypeId documentStationingUnits = Utilities.GetStationingUnitsType(alignmentElement.Document);
            return alignmentStationingUnits.NameEquals(documentStationingUnits);
        }

        /// <summary>
        /// Create an alignment from data.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="alignmentData">The alignment data.</param>
        internal static Alignment CreateAlignment(Document document, AlignmentData alignmentData)
        {
            if (document == null)
                throw new ArgumentNullException("document");

            if (alignmentData == null)
                throw new ArgumentNullException("alignmentData");

            if (!Utilities.IsSupportedDocument(document))
                throw new InvalidOperationException("unsupported document");

            DirectShape alignmentElement = CreateAlignmentElement(document, alignmentData);

            if (alignmentElement == null)
            {
                return null;
            }

            return new Alignment() { Document = document, AlignmentId = alignmentElement.Id };
        }

        /// <summary>
        /// Creates a DirectShape element for an alignment and a DirectShapeType associated with the DirectShape.
        /// Sets all parameters of the element based on the alignment data.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <param name="alignmentData">The alignment data.</param>
        /// <returns>The DirectShape element for the created alignment.</returns>
        private static DirectShape CreateAlignmentElement(Document doc, AlignmentData alignmentData)
        {
            RevitAlignmentData revitAlignmentData = new RevitAlignmentData(doc, alignmentData);

            // Create the alignment direct shape type
            string alignmentTypeName = Resources.AlignmentTypeName;
            DirectShapeTypeOptions options = new DirectShapeTypeOptions();
            // With duplicate names disallowed, creating a second alignment with the same type name
            // produces a distinct name rather than a clash.
            options.AllowDuplicateNames = false;
            DirectShapeType alignmentType = DirectShapeType.Create(doc, alignmentTypeName, new ElementId(BuiltInCategory.OST_AlignmentElementSupport), options);
            alignmentType.AppendShape(new List<GeometryObject>(revitAlignmentData.TypeCurves3d), DirectShapeTargetViewType.ThreeDimensional);
            alignmentType.AppendShape(new List<GeometryObject>(revitAlignmentData.Points3d), DirectShapeTargetViewType.ThreeDimensional);
            alignmentType.AppendShape(new List<GeometryObject>(revitAlignmentData.TypeCurves2d), DirectShapeTargetViewType.Plan);
            alignmentType.AppendShape(new List<GeometryObject>(revitAlignmentData.Points2d), DirectShapeTargetViewType.Plan);

            // Create an alignment instance referencing the DirectShape of the alignment definition.
            string directShapeDefinitionKey = revitAlignmentData.GUID;
            DirectShapeLibrary ds_library = DirectShapeLibrary.GetDirectShapeLibrary(doc);
            ds_library.AddDefinitionType(directShapeDefinitionKey, alignmentType.Id);
            DirectShape ds = DirectShape.CreateElementInstance(doc, alignmentType.Id, new ElementId(BuiltInCategory.OST_AlignmentElementSupport), directShapeDefinitionKey, revitAlignmentData.InstanceTrf);
            ds.ApplicationId = Resources.DefaultAlignmentApplicationId;
            ds.ApplicationDataId = Resources.DefaultAlignmentApplicationDataId;

            // Set modifiers for the instance.
            DirectShapeOptions dsOptions = ds.GetOptions();
            // The instance is locked against type change, copy, lock and move, so its placement
            // comes only from InstanceTrf and UpdateAlignment.
            dsOptions.AllowsChangeTypeId = false;
            dsOptions.AllowsCopy = false;
            dsOptions.AllowsLock = false;
            dsOptions.AllowsMove = false;
            dsOptions.PresentationType = PresentationTypeInternal.FineResolution;
            dsOptions.AllowsTagAlongCurve = true;
            ds.SetOptions(dsOptions);

            // Set alignment parameters.
            AlignmentSchema.SetGeometryStationingUnits(ds, Utilities.GetStationingUnitsType(doc).TypeId);
            AlignmentSchema.SetJSON(ds, revitAlignmentData.JSON);
            AlignmentSchema.SetGUID(ds, revitAlignmentData.GUID);
            AlignmentCell.AttachCell(ds);
            AlignmentCell.SetName(ds, revitAlignmentData.Name);
            AlignmentCell.SetDescription(ds, revitAlignmentData.Description);
            // Stations are derived from distances through the element itself, so the JSON must be
            // stored first. Otherwise the conversion has no alignment data to read.
            AlignmentCell.SetDisplayedStartStation(ds, Utilities.GetStationAtDistance(ds, revitAlignmentData.DisplayedStartDistance));
            AlignmentCell.SetDisplayedEndStation(ds, Utilities.GetStationAtDistance(ds, revitAlignmentData.DisplayedEndDistance));

            return ds;
        }

        /// <summary>
        /// Update the alignment with new data.
        /// </summary>
        /// <param name="document">The document to query.</param>
        /// <param name="data">The new alignment data.</param>
        internal static void UpdateAlignment(Document document, AlignmentData data)
        {
            if (document == null)
                throw new ArgumentNullException(nameof(document));

            if (data == null)
                throw new ArgumentNullException(nameof(data));

            if (!Utilities.IsSupportedDocument(document))
                throw new InvalidOperationException("Unsupported document");

            RevitAlignmentData revitAlignmentData = new RevitAlignmentData(document, data);

            Alignment alignment = Get(document, new Guid(revitAlignmentData.GUID));

            if (alignment == null)
                return;

            DirectShape alignmentElement = alignment.Element as DirectShape;
            // GetTypeId is called before the null check below. If the element is not a
            // DirectShape, this line throws a NullReferenceException rather than the
            // InvalidOperationException.
            DirectShapeType alignmentTypeElement = document.GetElement(alignmentElement.GetTypeId()) as DirectShapeType;

            if (alignmentElement == null || alignmentTypeElement == null)
                throw new InvalidOperationException("Invalid alignment");

            // Check for equality
            AlignmentData existingData = new AlignmentData()
            {
                JSON = AlignmentSchema.GetJSON(alignmentElement),
                DisplayedStartDistance = Utilities.GetDistanceAtStation(alignmentElement, alignment.DisplayedStartStation),
                DisplayedEndDistance = Utilities.GetDistanceAtStation(alignmentElement, alignment.DisplayedEndStation)
            };

            // The rebuild is skipped only when the data is equal and the stored stationing units
            // match the document. A change to the document's stationing units alone still forces
            // new geometry and a re-stamp of the units, because stored stations were computed in
            // the old units.
            if (existingData.Equals(data) && MatchesDocumentStationingUnits(alignmentElement))
            {
                return;
            }

            ViewShapeBuilder alignmentShape = new ViewShapeBuilder(DirectShapeTargetViewType.Plan);
            foreach (var shape in revitAlignmentData.TypeCurves2d)
            {
                alignmentShape.AddCurve(shape as Curve);
            }
            foreach (var shape in revitAlignmentData.Points2d)
            {
                alignmentShape.AddPoint(shape as Point);
            }
            // The plan shape is set through a view-specific builder and the 3D shape through the
            // geometry list. The two calls target different view types, so the second does not
            // replace the first.
            alignmentTypeElement.SetShape(alignmentShape as ShapeBuilder);
            alignmentTypeElement.SetShape(new List<GeometryObject>(revitAlignmentData.Points3d).Concat(new List<GeometryObject>(revitAlignmentData.TypeCurves3d)).ToList());

            string key = revitAlignmentData.GUID;
            DirectShapeLibrary ds_library = DirectShapeLibrary.GetDirectShapeLibrary(document);
            // The definition key is the alignment GUID. It is registered only when the library
            // lacks it, because AddDefinitionType was already called for this key at creation.
            ElementId defTypeId = ds_library.FindDefinitionType(key);
            if (defTypeId == ElementId.InvalidElementId)
            {
                ds_library.AddDefinitionType(key, alignmentTypeElement.Id);
            }

            // A fresh geometry instance is built from the library definition and the new
            // transform. That is how the type's new shape reaches the placed element.
            var geoCollection = DirectShape.CreateGeometryInstance(document, key, revitAlignmentData.InstanceTrf);
            alignmentElement.SetShape(geoCollection);

            // Set alignment parameters.
            AlignmentSchema.SetGeometryStationingUnits(alignmentElement, Utilities.GetStationingUnitsType(document).TypeId);
            AlignmentSchema.SetJSON(alignmentElement, revitAlignmentData.JSON);
            AlignmentSchema.SetGUID(alignmentElement, revitAlignmentData.GUID);
            AlignmentCell.SetName(alignmentElement, revitAlignmentData.Name);
            AlignmentCell.SetDescription(alignmentElement, revitAlignmentData.Description);
            // This must stay after SetJSON, because the distance-to-station conversion reads the
            // JSON just written.
            AlignmentCell.SetDisplayedStartStation(alignmentElement, Utilities.GetStationAtDistance(alignmentElement, revitAlignmentData.DisplayedStartDistance));
            AlignmentCell.SetDisplayedEndStation(alignmentElement, Utilities.GetStationAtDistance(alignmentElement, revitAlignmentData.DisplayedEndDistance));
        }

        /// <summary>
        /// Find the station on the alignment closest to the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>The station of the alignment.</returns>
        public double GetClosestStation(XYZ point)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                AlignmentServiceStatus status = AlignmentServer.ValuesByPoint(alignment, Document, point, out double _, out XYZ _, out double station);
                if (status != AlignmentServiceStatus.Succeeded)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }
                return station;
            }
        }

        /// <summary>
        /// Find the point on the alignment closest to the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>The point on the alignment.</returns>
        public XYZ GetClosestPoint(XYZ point)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                AlignmentServiceStatus status = AlignmentServer.ValuesByPoint(alignment, Document, point, out double _, out XYZ closestPoint, out double _);
                if (status != AlignmentServiceStatus.Succeeded)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }
                return closestPoint;
            }
        }

        /// <summary>
        /// Find the point at the specified station.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <returns>The point on the alignment.</returns>
        public XYZ GetPointAtStation(double station)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                // Queries are limited to the displayed station range, not the full StartStation to
                // EndStation range. A station that lies on the alignment but outside the displayed
                // portion is rejected.
                if (MathComparisonUtils.IsGreaterThan(station, DisplayedEndStation) ||
                    MathComparisonUtils.IsLessThan(station, DisplayedStartStation))
                {
                    throw new ArgumentException("Argument is out of bounds.", nameof(station));
                }

                AlignmentServiceStatus status = AlignmentServer.ValuesByStation(alignment, Document, station, out XYZ point, out double _);
                if (status != AlignmentServiceStatus.Succeeded)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }
                return point;
            }
        }

        /// <summary>
        /// Gets a distance between 2 alignment stations.
        /// </summary>
        /// <param name="fromStation">First station.</param>
        /// <param name="toStation">Second station.</param>
        /// <returns>The distance between stations.</returns>
        public double GetDistance(double fromStation, double toStation)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                if (MathComparisonUtils.IsGreaterThan(fromStation, DisplayedEndStation) ||
                    MathComparisonUtils.IsLessThan(fromStation, DisplayedStartStation))
                {
                    throw new ArgumentException("Argument is out of bounds.", nameof(fromStation));
                }

                if (MathComparisonUtils.IsGreaterThan(toStation, DisplayedEndStation) ||
                    MathComparisonUtils.IsLessThan(toStation, DisplayedStartStation))
                {
                    throw new ArgumentException("Argument is out of bounds.", nameof(toStation));
                }

                AlignmentServiceStatus status = AlignmentServer.ValuesByStation(alignment, Document, fromStation, out XYZ _, out double fromDistance);
                if (status != AlignmentServiceStatus.Succeeded)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                status = AlignmentServer.ValuesByStation(alignment, Document, toStation, out XYZ _, out double toDistance);
                if (status != AlignmentServiceStatus.Succeeded)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                // The result is signed: it is negative when toStation lies before fromStation.
                return toDistance - fromDistance;
            }
        }

        /// <summary>
        /// Finds the vertical curve under a station and the parameter on it. It returns false,
        /// rather than throwing, when the station lookup fails, the curve lookup fails, or the
        /// parameter falls outside 0 to 1. It throws only when the alignment has no vertical
        /// profile.
        /// </summary>
        private bool GetVerticalParam(Alignment3d alignment, double station, ref VCurve vCurve, ref double param)
        {
            if (alignment.Vertical == null)
            {
                throw new InvalidOperationException("Internal error getting alignment data.");
            }

            AlignmentServiceStatus status = AlignmentServer.ValuesByStation(alignment, Document, station, out XYZ point, out double distance);
            if (status != AlignmentServiceStatus.Succeeded)
            {
                return false;
            }

            StatusCode statusCode = alignment.Vertical.GetCurveAtDistance(distance, vCurve);
            if (!Utilities.Succeeded(statusCode, "GetVerticalParam"))
            {
                return false;
            }

            // The profile is a 2D curve with X as distance along the line and Y as elevation. The
            // point's Z gives the elevation, for example distance 120 and Z 35 gives (120, 35).
            Vec2d vPoint = new Vec2d() { X = distance, Y = point.Z };

            bool result = vCurve.GetParamAtPoint(vPoint, ref param);
            if (!result || param < 0 || param > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get the tangent at a station directly on the profile curve.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <returns>The tangent vector at the station, normalized to unit length.</returns>
        public XYZ GetVCurveTangentAtStation(double station)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                if (MathComparisonUtils.IsGreaterThan(station, DisplayedEndStation) ||
                    MathComparisonUtils.IsLessThan(station, DisplayedStartStation))
                {
                    throw new ArgumentException("Argument is out of bounds.", nameof(station));
                }

                VCurve vCurve = new VCurve();
                double param = -1;

                bool success = GetVerticalParam(alignment, station, ref vCurve, ref param);

                if (!success)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                Vec2d tangent = new Vec2d();
                bool result = vCurve.GetTangent(param, tangent);
                if (!result)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                // The profile tangent is in distance/elevation space, not model space. X is along
                // the line and Y is vertical, packed into XYZ with Z set to 0.
                return new XYZ(tangent.X, tangent.Y, 0);
            }
        }

        /// <summary>
        /// Get the normal at a station directly on the profile curve.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <returns>The normal vector at the station, normalized to unit length.</returns>
        public XYZ GetVCurveNormalAtStation(double station)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                if (MathComparisonUtils.IsGreaterThan(station, DisplayedEndStation) ||
                    MathComparisonUtils.IsLessThan(station, DisplayedStartStation))
                {
                    throw new ArgumentException("Argument is out of bounds.", nameof(station));
                }

                VCurve vCurve = new VCurve();
                double param = -1;

                bool success = GetVerticalParam(alignment, station, ref vCurve, ref param);

                if (!success)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                Vec2d normal = new Vec2d();
                bool result = vCurve.GetNormal(param, normal);
                if (!result)
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                // As with the tangent, X and Y are distance and elevation components of the
                // profile normal, not model X and Y.
                return new XYZ(normal.X, normal.Y, 0);
            }
        }

        /// <summary>
        /// Get the tangent at a station directly on the center line.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <returns>The tangent vector at the station, normalized to unit length.</returns>
        public XYZ GetHCurveTangentAtStation(double station)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                if (MathComparisonUtils.IsGreaterThan(station, DisplayedEndStation) ||
                    MathComparisonUtils.IsLessThan(station, DisplayedStartStation))
                {
                    throw new ArgumentException("Argument is out of bounds.", nameof(station));
                }

                double distance = alignment.GetDistanceAtStation(station);
                Vec3d nextPoint = new Vec3d();
                Vec3d tangent = new Vec3d();
                StatusCode statusCode = alignment.GetPointAtDistance(distance, nextPoint, tangent);
                if (!Utilities.Succeeded(statusCode, "GetHCurveTangentAtStation"))
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                // Z is dropped so the result is the plan direction of the centre line. Normalizing
                // restores unit length after the vertical component is removed.
                XYZ tangentVector = new XYZ(tangent.X, tangent.Y, 0);
                return tangentVector.Normalize();
            }
        }

        /// <summary>
        /// Get the normal at a station directly on the center line.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <returns>The normal vector at the station, normalized to unit length.</returns>
        public XYZ GetHCurveNormalAtStation(double station)
        {
            using (Alignment3d alignment = RevitAlignmentData.GetScaledAlignment(AlignmentSchema.GetJSON(Element)))
            {
                if (MathComparisonUtils.IsGreaterThan(station, DisplayedEndStation) ||
                    MathComparisonUtils.IsLessThan(station, DisplayedStartStation))
                {
                    throw new ArgumentException("Argument is out of bounds.", nameof(station));
                }

                double distance = alignment.GetDistanceAtStation(station);
                Vec3d nextPoint = new Vec3d();
                Vec3d directedNormal = new Vec3d();
                StatusCode statusCode = alignment.GetPointAtDistance(distance, nextPoint, directedNormal);
                if (!Utilities.Succeeded(statusCode, "GetHCurveNormalAtStation"))
                {
                    throw new InvalidOperationException("Internal error getting alignment data.");
                }

                // The value filled in above is the direction along the line. The plan normal is
                // taken as its perpendicular before Z is dropped and the result normalized.
                Vec3d normal = Alignment3d.GetPerpendicular(directedNormal);
                XYZ tangentVector = new XYZ(normal.X, normal.Y, 0);
                return tangentVector.Normalize();
            }
        }
    }
}
