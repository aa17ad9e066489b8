/*
 * Builds annotation geometry for rebar bending details: spiral dimensions drawn either into a
 * schedule cell or into a view, entry points for angular and bending-diameter dimensions, and an
 * arc-length dimension for one bar segment. Each public static method shown builds a short-lived
 * TextUtils and then calls a private worker that returns a list of GeometryObjects. The
 * constructor caches what the workers read: the rebar shape of the first subelement, the bar data,
 * the view frame and the model-to-sheet scale. The schedule path always draws a reference circle
 * and a 12-line zig-zag. The view path draws the circle only when the bar's bending plane faces
 * the view, and the zig-zag otherwise. Linear diameter, height and pitch dimensions are added only
 * when segment-length dimensions are enabled.
 */
using Autodesk.Reinforcement.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BendingDetails
{
    #region TextUtils
    internal partial class TextUtils
    {
        #region Fields
        /// <summary>
        /// Rebar subelements being detailed; only the first entry is read here, for the rebar
        /// shape, the bending plane and the spiral diameter.
        /// </summary>
        IList<ReinfSubelement> m_subElems;
        Document m_doc;

        /// <summary>
        /// Shape of the first subelement; the spiral diameter, height and pitch parameters are
        /// looked up through it.
        /// </summary>
        RebarShape m_rebarShape;
        /// <summary>
        /// Model length to sheet length factor, 1 / view scale, or 1 when there is no view.
        /// </summary>
        double m_modelToSheetScale;

        /// <summary>
        /// Bar centerlines and contour flag copied from BarData; they stay null and false when no
        /// BarData is given.
        /// </summary>
        IList<Curve> m_curves;
        bool m_almostClosedContour;

        /// <summary>
        /// View frame defaults, used as-is when the view id does not resolve to a View.
        /// </summary>
        XYZ m_viewNorm = XYZ.BasisZ;
        XYZ m_viewXdir = XYZ.BasisX;
        XYZ m_viewYdir = XYZ.BasisY;
        XYZ m_viewCenter = XYZ.Zero;

        /// <summary>
        /// BasisZ is only the field default: the constructor always overwrites it, with the
        /// normalized BarData normal or with a zero vector when BarData is null.
        /// </summary>
        XYZ m_centerlinesPlaneNormal = XYZ.BasisZ; // by default it is Z

        ElementId m_hookAtStart = null;
        ElementId m_hookAtEnd = null;
        double m_barDiameter;
        double m_outOfPlaneBendDiameter;
        DimensionType m_dimType = null;
        string m_variesText = "";
        View m_view = null;

        /// <summary>
        /// Set from a debug-mode flag in the constructor.
        /// </summary>
        bool m_showRefsForSegmentLengths = false;

        bool m_show3dBarsAsIsometric = true;
        bool m_showParametersName = false;
        bool m_showMinimumMaximum = true;

        string m_symbolRadius = "";
        string m_symbolDiameter = "";
        string m_prefix;
        string m_suffix;
        string m_prefixAlternate;
        string m_suffixAlternate;
        int m_symbolRadiusLocation;
        int m_symbolDiameterLocation;
        #endregion
        #region ctors
        /// <summary>
        /// Every subsequent call relies on the state captured here, and subElems must hold at least
        /// one entry because index 0 is read without a check. BarData may be null, in which case
        /// the curves and hooks stay null and the diameter is 0.
        /// </summary>
        private TextUtils(IList<ReinfSubelement> subElems, Document doc, ElementId viewId, BarData barData, DimensionType dimType, string variesText,
            bool showParametersName, bool show3dBarsAsIsometric, bool showMinimumMaximum)
        {
            m_subElems = subElems;
            m_doc = doc;
            m_curves = barData == null ? null : barData.m_centerlines;
            m_almostClosedContour = barData == null ? false : barData.m_almostClosedContour;
            m_centerlinesPlaneNormal = barData == null ? new XYZ(0, 0, 0) : barData.m_centerlinesNormal.Normalize();
            m_hookAtStart = barData == null ? null : barData.m_hookAtStart;
            m_hookAtEnd = barData == null ? null : barData.m_hookAtEnd;
            m_barDiameter = barData == null ? 0 : barData.m_barDiameter;
            m_dimType = dimType;
            m_variesText = variesText;

            m_showParametersName = showParametersName;

            m_show3dBarsAsIsometric = show3dBarsAsIsometric;
            m_showMinimumMaximum = showMinimumMaximum;
            // Both m_view and the local view below come from the same id; m_view is what the
            // spiral and arc-length code reads for directions and dimension creation.
            m_view = doc.GetElement(viewId) as View;
            Element firstRebar = m_doc.GetElement(m_subElems[0].ElementId);
            // The stored subelement key is first made valid for this rebar before the shape id is
            // read at that index.
            int firstSubelementKey = RebarUtils.getValidSubelementKey(m_subElems[0].SubelementKey, firstRebar);
            ElementId rebarShapeId = ReinforcementUtilities.ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(firstRebar, firstSubelementKey);
            m_rebarShape = m_doc.GetElement(rebarShapeId) as RebarShape;

            // Default scale for the case where the id is not a view; for example, a view at 1:50
            // gives 1.0 / 50 = 0.02.
            m_modelToSheetScale = 1;
            View view = m_doc.GetElement(viewId) as View;
            if (view != null)
            {
                m_viewNorm = view.ViewDirection;
                // For section views the normal is negated, so m_viewNorm may point opposite to
                // m_view.ViewDirection. The later parallel test does not care about sign, but
                // rotations use m_view.ViewDirection directly.
                if (view is ViewSection)
                {
                    m_viewNorm = m_viewNorm * (-1);
                }
                m_viewXdir = view.RightDirection;
                m_viewYdir = view.UpDirection;
                m_viewCenter = view.Origin;
                m_modelToSheetScale = 1.0 / view.Scale;
            }

            // Turns on drawing of the references used for segment-length dimensions when that
            // debug mode is set.
            m_showRefsForSegmentLengths = ReinforcementUtilities.BendingDetailInternals.IsDebugModeSet("RebarShowBendingDetailReferences");
            // Called last, so that m_dimType has already been assigned from the argument.
            generateSuffixAndPrefixForDimType();
        }
        #endregion

        #region Public interface
        /// <summary>
        /// Schedule-cell variant; isometric display of 3D bars is forced off for spirals.
        /// </summary>
        public static IList<GeometryObject> ComputeScheduleSpiralDimensions(IList<ReinfSubelement> subElems, Document doc, ElementId viewId, BarData barData,
            DimensionType dimType, string variesText, bool showParametersName, bool showMinimumMaximum, SpiralDimensionsOptions spiralDimOptions, CustomFieldOneRowData oneRowData)
        {
            TextUtils tu = new TextUtils(subElems, doc, viewId, barData, dimType, variesText, showParametersName, false, showMinimumMaximum);
            // The cell size in oneRowData drives how large the drawn spiral becomes.
            return tu.computeScheduleSpiralDimensionsInternal(spiralDimOptions, oneRowData);
        }

        /// <summary>
        /// View variant; the geometry is centred on positionInView and optionally rotated by
        /// rotationAngle about it.
        /// </summary>
        public static IList<GeometryObject> ComputeViewSpiralDimensions(IList<ReinfSubelement> subElems, Document doc, ElementId viewId, BarData barData,
           DimensionType dimType, string variesText, bool showParametersName, bool showMinimumMaximum, 
           SpiralDimensionsOptions spiralDimOptions, XYZ positionInView, double rotationAngle)
        {
            TextUtils tu = new TextUtils(subElems, doc, viewId, barData, dimType, variesText, showParametersName, false, showMinimumMaximum);
            return tu.computeViewSpiralDimensionsInternal(spiralDimOptions, positionInView, rotationAngle);
        }

        #endregion

        #region Schedule

        /// <summary>
        /// Works in a local XY frame centred on the origin. It first draws a reference circle and a
        /// diameter dimension beneath it, then a zig-zag to the right with a height dimension and a
        /// pitch dimension. All are appended to one list in that order.
        /// </summary>
        private IList<GeometryObject> computeScheduleSpiralDimensionsInternal(SpiralDimensionsOptions spiralDimOptions, CustomFieldOneRowData oneRowData)
        {
            IList<GeometryObject> dimensions = new List<GeometryObject>();

            string valueFormated = "";
            string valueUnit = "";

            Autodesk.Revit.DB.Line line;

            //segment length dimensions offset
            double segmentLengthDimensionsOffset = spiralDimOptions.m_segmentLengthDimensionsOffset;
            // With segment-length dimensions off, no room is reserved for them in the sizing below
            // or in the zig-zag layout.
            if (!spiralDimOptions.m_segmentLengthDimensionsEnabled)
            {
                segmentLengthDimensionsOffset = 0;
            }

            //geometry is generated depending on scheduled row size to be the optimal size 

            double xZeroYZeroRadius = Math.Min((0.9 * oneRowData.CellWidth - 2 * segmentLengthDimensionsOffset - 3 * getTextHeightPlusOffset()) / 3,
                                               (0.9 * oneRowData.CellHeight - segmentLengthDimensionsOffset - getTextHeightPlusOffset()) / 2);

            // The radius is taken as the smaller of the width fit (three radii plus two offsets
            // and three text heights in 90% of the cell) and the height fit. For example, a 1 x 1
            // cell with offset 0.1 and text 0.05 gives min(0.1833, 0.375) = 0.1833. A zero or
            // negative result is raised to 1.1 × ShortCurveTolerance so that Revit can still
            // create the curves.
            if (MathUtils.isLessOrAlmostEqualThan(xZeroYZeroRadius, m_doc.Application.ShortCurveTolerance))
            {
                xZeroYZeroRadius = m_doc.Application.ShortCurveTolerance * 1.1;
            }

            //Create reference arc
            Autodesk.Revit.DB.Arc refArc = Arc.Create(new XYZ(0, 0, 0), xZeroYZeroRadius, 0, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY);

            // A full 0 to 2π circle of that radius about the origin, styled as a reference line.
            refArc.SetGraphicsStyleId(spiralDimOptions.m_refLinesGStyleId);

            dimensions.Add(refArc);

            //Create dimensions
            double heightRefLeft;
            // These four values are assigned only after the diameter block, which uses the radius
            // alone.
            double heightRefHeight;
            double heightRefRight;
            double heightEnd;
            if (spiralDimOptions.m_segmentLengthDimensionsEnabled)
            {
                // Dimension has to be at least created from these reference lines. 
                // Value 0.4 is just aesthetic and doesn't affect the final dimension other than position of body of heights dimension
                Autodesk.Revit.DB.Line d1 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(0 - xZeroYZeroRadius, 0, 0),
                                                                               new XYZ(0 - xZeroYZeroRadius, 0.4, 0));
                // Vertical stubs at x = -r and x = +r serve as the dimension references, and c1 is
                // the horizontal chord at y = -r. The dimension is pushed toward -Y, below the
                // circle.
                Autodesk.Revit.DB.Line d2 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(0 + xZeroYZeroRadius, 0, 0),
                                                                                new XYZ(0 + xZeroYZeroRadius, 0.4, 0));
                Autodesk.Revit.DB.Curve c1 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(0 - xZeroYZeroRadius, 0 - xZeroYZeroRadius, 0),
                                                                                new XYZ(0 + xZeroYZeroRadius, 0 - xZeroYZeroRadius, 0));

                //Radius length dimension
                getParameterValueFormated(out valueFormated, out valueUnit, ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralDiameterFormula(m_rebarShape), false, false, false, false);

                // The text is the formatted value of the parameter defined by the shape's
                // spiral-diameter formula, not a length measured from the drawn circle.
                generateLinearDimension(d1, d2, c1,
                                        valueFormated, valueUnit, segmentLengthDimensionsOffset, false,
                                        spiralDimOptions.m_keepTextOutside, false,
                                        new XYZ(0, -1, 0), Autodesk.Revit.DB.Transform.Identity, spiralDimOptions.m_refLinesGStyleId, ref dimensions);
            }

            // geometry
            // notice Spiral schedule column is square
            // schedule values are also flat (plan view innacuracies). 
            // They are not technichally in exact perpendicular directions, but for precision reasons we proceed with graphical represantation in a plan
            heightRefLeft = 0 - xZeroYZeroRadius - segmentLengthDimensionsOffset;
            // Zig-zag band: Y runs from heightRefLeft = -r - o up to heightRefLeft +
            // heightRefHeight = +r, so it starts o below the circle and ends level with its top. X
            // runs from heightRefRight, which is two text heights right of the circle plus offset,
            // to heightEnd = heightRefRight + r.
            heightRefHeight = 2 * xZeroYZeroRadius + segmentLengthDimensionsOffset;
            heightRefRight = 0 + xZeroYZeroRadius + segmentLengthDimensionsOffset + 2 * getTextHeightPlusOffset();
            heightEnd = heightRefRight + xZeroYZeroRadius;
            // Twelve segments. i = 0 is a horizontal cap at the bottom and i = 11 a horizontal cap
            // at the top. Odd i rise from the left edge to the right edge and even i rise back,
            // each by 0.1 of the height. For example, i = 4 ends on the left edge at 0.4 × height
            // and i = 6 at 0.6 × height.
            for (int i = 0; i < 12; i++)
            {
                if (i == 0)
                {
                    line = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightEnd, heightRefLeft, 0),
                                                              new XYZ(heightRefRight, heightRefLeft + i * 0.1 * heightRefHeight, 0));
                }
                else if (i == 11)
                {
                    line = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightRefRight, heightRefLeft + (i - 1) * 0.1 * heightRefHeight, 0),
                                                              new XYZ(heightEnd, heightRefLeft + (i - 1) * 0.1 * heightRefHeight, 0));
                }
                else if (i % 2 == 0)
                {
                    line = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightEnd, heightRefLeft + (i - 1) * 0.1 * heightRefHeight, 0),
                                                              new XYZ(heightRefRight, heightRefLeft + i * 0.1 * heightRefHeight, 0));
                }
                else
                {
                    line = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightRefRight, heightRefLeft + (i - 1) * 0.1 * heightRefHeight, 0),
                                                   new XYZ(heightEnd, heightRefLeft + i * 0.1 * heightRefHeight, 0));
                }

                line.SetGraphicsStyleId(spiralDimOptions.m_refLinesGStyleId);

                // Zig-zag lines are added even when dimensions are disabled.
                dimensions.Add(line);
            }


            if (spiralDimOptions.m_segmentLengthDimensionsEnabled)
            {
                // Dimension has to be at least created from these reference lines. 
                // Value 0.4 is just aesthetic and doesn't affect the final dimension other than position of body of length dimension
                Autodesk.Revit.DB.Line d1 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightEnd, heightRefLeft, 0),
                                                                               new XYZ(heightRefRight, heightRefLeft, 0));
                // The bottom and top caps of the zig-zag serve as references, and c1 runs
                // vertically along x = heightEnd. The dimension is pushed toward +X.
                Autodesk.Revit.DB.Line d2 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightEnd, heightRefLeft + heightRefHeight, 0),
                                                                               new XYZ(heightRefRight, heightRefLeft + heightRefHeight, 0));
                Autodesk.Revit.DB.Curve c1 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightEnd, heightRefLeft, 0),
                                                                                new XYZ(heightEnd, heightRefLeft + heightRefHeight, 0));
                //Height length dimension
                getParameterValueFormated(out valueFormated, out valueUnit, ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralHeightFormula(m_rebarShape), false, false, false, false);

                generateLinearDimension(d1, d2,
                                           c1,
                                           valueFormated, valueUnit,
                                           segmentLengthDimensionsOffset, false, spiralDimOptions.m_keepTextOutside, false,
                                           new XYZ(1, 0, 0), Autodesk.Revit.DB.Transform.Identity, spiralDimOptions.m_refLinesGStyleId, ref dimensions);

                //pitch
                //pitch dimensions should be taken from the center line section
                //since size of the section is 0.4 of the one dimension, only the part is calculate and then multiplied
                Autodesk.Revit.DB.Line d5 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightRefRight, heightRefLeft + 0.4 * heightRefHeight, 0),
                                                                               new XYZ(heightEnd, heightRefLeft + 0.4 * heightRefHeight, 0));
                // The references at 0.4 and 0.6 of the height pass through two consecutive
                // left-edge vertices (after i = 4 and i = 6), so their gap of 0.2 × height spans
                // one full zig-zag period, shown as the pitch.
                Autodesk.Revit.DB.Line d6 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightRefRight, heightRefLeft + 0.6 * heightRefHeight, 0),
                                                                               new XYZ(heightEnd, heightRefLeft + 0.6 * heightRefHeight, 0));

                //create properly scaled dimension for pitch
                double heightRange = 0.2 * heightRefHeight;
                // The pitch chord uses the same short-curve guard as the radius. For example, with
                // heightRefHeight = 0.4, heightRange is 0.08, which is kept unless it is at or
                // under the tolerance.
                if (MathUtils.isLessOrAlmostEqualThan(heightRange, m_doc.Application.ShortCurveTolerance))
                {
                    heightRange = m_doc.Application.ShortCurveTolerance * 1.1;
                }

                Autodesk.Revit.DB.Curve c2 = Autodesk.Revit.DB.Line.CreateBound(new XYZ(heightRefRight, heightRefLeft + 0.4 * heightRefHeight, 0),
                                                                                new XYZ(heightRefRight, heightRefLeft + 0.4 * heightRefHeight + heightRange, 0));
                //Pitch length dimension
                getParameterValueFormated(out valueFormated, out valueUnit, ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralPitchFormula(m_rebarShape), false, false, false, false);

                // Pushed toward -X, between the zig-zag and the circle, using the shape's
                // spiral-pitch parameter for the text.
                generateLinearDimension(d5, d6, c2,
                                        valueFormated, valueUnit,
                                        segmentLengthDimensionsOffset, false, spiralDimOptions.m_keepTextOutside, false,
                                        new XYZ(-1, 0, 0), Autodesk.Revit.DB.Transform.Identity, spiralDimOptions.m_refLinesGStyleId, ref dimensions);
            }

            // Order in the list: circle, optional diameter dimension geometry, 12 zig-zag lines,
            // then the optional height and pitch geometry.
            return dimensions;
        }

        #endregion

        #region View

        /// <summary>
        /// Same drawing idea as the schedule variant, but sized from the rebar's own
        /// spiral-diameter parameter and laid out with the view's right and up directions. It draws
        /// either the circle or the zig-zag, never both.
        /// </summary>
        private IList<GeometryObject> computeViewSpiralDimensionsInternal(SpiralDimensionsOptions spiralDimOptions, XYZ positionInView, double rotationAngle)
        {
            IList<GeometryObject> dimensions = new List<GeometryObject>();

            string valueFormated = "";
            string valueUnit = "";

            Autodesk.Revit.DB.Line line;

            //Rotation angle of the schedule table column if bar direction is not the same as the view normal
            Transform rotationTransformAtPosition = Autodesk.Revit.DB.Transform.Identity;
            // Identity is kept for a zero angle. Otherwise the rotation is about
            // m_view.ViewDirection through positionInView, so points at positionInView stay fixed.
            if (!MathUtils.AlmostEqual(rotationAngle, 0))
            {
                rotationTransformAtPosition = Autodesk.Revit.DB.Transform.CreateRotationAtPoint(m_view.ViewDirection, rotationAngle, positionInView);
            }

            //segment length dimensions offset
            double segmentLengthDimensionsOffset = spiralDimOptions.m_segmentLengthDimensionsOffset;
            if (!spiralDimOptions.m_segmentLengthDimensionsEnabled)
            {
                segmentLengthDimensionsOffset = 0;
            }

            //find out if bar is normal to the view
            Element rebar = m_doc.GetElement(m_subElems[0].ElementId);
            // Bending-plane normal and spiral-diameter parameter of the first subelement, read at
            // its validated key. The local named radius holds that diameter-formula value.
            XYZ planeNormal = ReinforcementUtilities.ReinfUtilitiesWrapper.GetBarBendingPlaneNormalAtIndex(rebar, RebarUtils.getValidSubelementKey(m_subElems[0].SubelementKey, rebar)).Normalize();
            double radius = (ReinforcementUtilities.ReinfUtilitiesWrapper.GetParameterValueAtIndex(rebar, RebarUtils.getValidSubelementKey(m_subElems[0].SubelementKey, rebar),
                ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralDiameterFormula(m_rebarShape)) as DoubleParameterValue).Value;

            // A bending plane parallel to the view normal means the spiral is seen along its axis,
            // so it is drawn as a circle. Otherwise it is drawn from the side as a zig-zag.
            if (MathUtils.IsParallelTo(planeNormal, m_viewNorm))
            {
                //Creating reference arc geometry
                List<Arc> arcs = new List<Arc>();
                // Halving the diameter value gives the drawn circle radius, with the same
                // tolerance guard as in the schedule variant.
                double arcRadius = radius / 2.0;
                if (MathUtils.isLessOrAlmostEqualThan(arcRadius, m_doc.Application.ShortCurveTolerance))
                {
                    arcRadius = m_doc.Application.ShortCurveTolerance * 1.1;
                }
                // The circle is built from two half arcs (0 to π and π to 2π) in the view's
                // right/up frame. The arcs are not rotated, since a rotation about their own
                // centre leaves the circle in place.
                arcs.Add(Arc.Create(positionInView, arcRadius, 0, Math.PI, m_viewXdir, m_viewYdir));
                arcs.Add(Arc.Create(positionInView, arcRadius, Math.PI, 2 * Math.PI, m_viewXdir, m_viewYdir));

                //for ribbon display style add arcs with BarDiameter offset inside of previously created arcs
                if (spiralDimOptions.m_barRepresentedAsRibbon)
                {
                    // Ribbon style adds an inner circle, smaller by the bar diameter read from the
                    // rebar itself rather than from m_barDiameter.
                    arcs.Add(Arc.Create(positionInView, arcRadius - RebarUtils.GetBarDiameter(rebar), 0, Math.PI, m_viewXdir, m_viewYdir));
                    arcs.Add(Arc.Create(positionInView, arcRadius - RebarUtils.GetBarDiameter(rebar), Math.PI, 2 * Math.PI, m_viewXdir, m_viewYdir));
                }

                foreach (Autodesk.Revit.DB.Arc arc in arcs)
                {
                    arc.SetGraphicsStyleId(spiralDimOptions.m_refLinesGStyleId);
                    dimensions.Add(arc);
                }

                // d0 and d3 are the circle's left and right extremes along the view's right
                // direction.
                XYZ d0 = positionInView - arcRadius * m_view.RightDirection;
                XYZ d3 = positionInView + arcRadius * m_view.RightDirection;

                //Created dimension lines for dimensions based on calculated reference lines
                if (spiralDimOptions.m_segmentLengthDimensionsEnabled)
                {
                    //Created dimension lines for dimensions based on calculated reference lines
                    Autodesk.Revit.DB.Line d1 = Autodesk.Revit.DB.Line.CreateBound(d0, d0 + 0.4 * m_view.UpDirection);
                    // Stubs up from both extremes serve as references, and c1 is the chord one
                    // radius below centre. The default push direction is the view's down
                    // direction.
                    Autodesk.Revit.DB.Line d2 = Autodesk.Revit.DB.Line.CreateBound(d3, d3 + 0.4 * m_view.UpDirection);
                    Autodesk.Revit.DB.Curve c1 = Autodesk.Revit.DB.Line.CreateBound(d0 - arcRadius * m_view.UpDirection, d3 - arcRadius * m_view.UpDirection);

                    XYZ dimensionDirection = -m_view.UpDirection;

                    // References, chord and push direction are rotated together so that the
                    // dimension stays aligned with the rotated column.
                    if (rotationTransformAtPosition != Autodesk.Revit.DB.Transform.Identity)
                    {
                        d1 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d1, rotationTransformAtPosition);
                        d2 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d2, rotationTransformAtPosition);
                        c1 = MathUtils.TransformCurve(c1, rotationTransformAtPosition);

                        dimensionDirection = rotationTransformAtPosition.OfVector(dimensionDirection);
                    }

                    //Radius length dimension
                    getParameterValueFormated(out valueFormated, out valueUnit, ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralDiameterFormula(m_rebarShape), false, false, false, false);

                    // The text uses the shape's spiral-diameter parameter, matching the circle's
                    // width of 2 × arcRadius.
                    generateLinearDimension(d1, d2, c1,
                                               valueFormated, valueUnit,
                                               segmentLengthDimensionsOffset, false, spiralDimOptions.m_keepTextOutside, false,
                                               dimensionDirection, Autodesk.Revit.DB.Transform.Identity, spiralDimOptions.m_refLinesGStyleId, ref dimensions);
                }
            }
            else
            {
                // Side view: a band as wide as the diameter value and three times as tall, centred
                // on positionInView. For example, a value of 2 gives yRef = 6 × up, with topLeft
                // at position - 3 up - 1 right and topRight 2 to its right.
                XYZ yRef = 3 * radius * m_view.UpDirection;
                XYZ topLeft = positionInView - yRef / 2 - radius / 2 * m_view.RightDirection;
                XYZ topRight = topLeft + radius * m_view.RightDirection;
                //generate row rectangle
                for (int i = 0; i < 12; i++)
                {
                    // The same 12-segment zig-zag as the schedule variant, built from topLeft and
                    // topRight offset by multiples of 0.1 × yRef. Each line is styled before the
                    // optional rotation.
                    if (i == 0)
                    {
                        line = Autodesk.Revit.DB.Line.CreateBound(topRight,
                                                   topLeft + i * 0.1 * yRef);
                    }
                    else if (i == 11)
                    {
                        line = Autodesk.Revit.DB.Line.CreateBound(topLeft + (i - 1) * 0.1 * yRef,
                                                   topRight + (i - 1) * 0.1 * yRef);
                    }
                    else if (i % 2 == 0)
                    {
                        line = Autodesk.Revit.DB.Line.CreateBound(topRight + (i - 1) * 0.1 * yRef,
                                                   topLeft + i * 0.1 * yRef);
                    }
                    else
                    {
                        line = Autodesk.Revit.DB.Line.CreateBound(topLeft + (i - 1) * 0.1 * yRef,
                                                   topRight + i * 0.1 * yRef);
                    }

                    line.SetGraphicsStyleId(spiralDimOptions.m_refLinesGStyleId);

                    if (rotationTransformAtPosition != Autodesk.Revit.DB.Transform.Identity)
                    {
                        line = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(line, rotationTransformAtPosition);
                    }

                    dimensions.Add(line);
                }

                //Created dimension lines for dimensions based on calculated reference lines
                if (spiralDimOptions.m_segmentLengthDimensionsEnabled)
                {
                    //height
                    Autodesk.Revit.DB.Line d1 = Autodesk.Revit.DB.Line.CreateBound(topRight, topLeft);
                    // Height: the bottom and top caps serve as references, and c1 runs up the
                    // right edge.
                    Autodesk.Revit.DB.Line d2 = Autodesk.Revit.DB.Line.CreateBound(topRight + yRef, topLeft + yRef);
                    Autodesk.Revit.DB.Curve c1 = Autodesk.Revit.DB.Line.CreateBound(topRight, topRight + yRef);

                    //pitch
                    Autodesk.Revit.DB.Line d3 = Autodesk.Revit.DB.Line.CreateBound(topLeft + 0.4 * yRef, topRight + 0.4 * yRef);
                    // Pitch: horizontal references at 0.4 and 0.6 of yRef give one zig-zag period,
                    // and c2 runs up the left edge.
                    Autodesk.Revit.DB.Line d4 = Autodesk.Revit.DB.Line.CreateBound(topLeft + 0.6 * yRef, topRight + 0.6 * yRef);
                    Autodesk.Revit.DB.Curve c2 = Autodesk.Revit.DB.Line.CreateBound(topLeft + 0.4 * yRef, topLeft + 0.6 * yRef);

                    //diameter
                    Autodesk.Revit.DB.Line d5 = Autodesk.Revit.DB.Line.CreateBound(topLeft, topLeft + 0.4 * m_view.UpDirection);
                    // Diameter: stubs up from both bottom corners serve as references, and c3
                    // spans the bottom edge.
                    Autodesk.Revit.DB.Line d6 = Autodesk.Revit.DB.Line.CreateBound(topRight, topRight + 0.4 * m_view.UpDirection);
                    Autodesk.Revit.DB.Curve c3 = Autodesk.Revit.DB.Line.CreateBound(topLeft, topRight);

                    // The height dimension is given diameterDimensionDirection (right), the pitch
                    // dimension heightDimensionDirection (left), and the diameter dimension
                    // pitchDimensionDirection (down), as in the calls below.
                    XYZ diameterDimensionDirection = m_view.RightDirection;
                    XYZ heightDimensionDirection = -m_view.RightDirection;
                    XYZ pitchDimensionDirection = -m_view.UpDirection;

                    // All nine reference curves and three push directions go through the same
                    // rotation, so the dimensions follow the zig-zag rotated above.
                    if (rotationTransformAtPosition != Autodesk.Revit.DB.Transform.Identity)
                    {
                        d1 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d1, rotationTransformAtPosition);
                        d2 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d2, rotationTransformAtPosition);
                        c1 = MathUtils.TransformCurve(c1, rotationTransformAtPosition);

                        diameterDimensionDirection = rotationTransformAtPosition.OfVector(diameterDimensionDirection);

                        d3 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d3, rotationTransformAtPosition);
                        d4 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d4, rotationTransformAtPosition);
                        c2 = MathUtils.TransformCurve(c2, rotationTransformAtPosition);

                        heightDimensionDirection = rotationTransformAtPosition.OfVector(heightDimensionDirection);

                        d5 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d5, rotationTransformAtPosition);
                        d6 = (Autodesk.Revit.DB.Line)MathUtils.TransformCurve(d6, rotationTransformAtPosition);
                        c3 = MathUtils.TransformCurve(c3, rotationTransformAtPosition);

                        pitchDimensionDirection = rotationTransformAtPosition.OfVector(pitchDimensionDirection);
                    }

                    //Height length dimension
                    getParameterValueFormated(out valueFormated, out valueUnit, ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralHeightFormula(m_rebarShape), false, false, false, false);
                    // Height text comes from the shape's spiral-height parameter, not from the
                    // drawn 3 × diameter band.
                    generateLinearDimension(d1, d2, c1,
                                               valueFormated, valueUnit,
                                               segmentLengthDimensionsOffset, false, spiralDimOptions.m_keepTextOutside, false,
                                               diameterDimensionDirection, Autodesk.Revit.DB.Transform.Identity, spiralDimOptions.m_refLinesGStyleId, ref dimensions);

                    //Pitch length dimension
                    getParameterValueFormated(out valueFormated, out valueUnit, ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralPitchFormula(m_rebarShape), false, false, false, false);

                    // Pitch text comes from the shape's spiral-pitch parameter.
                    generateLinearDimension(d3, d4, c2,
                                               valueFormated, valueUnit,
                                               segmentLengthDimensionsOffset, false, spiralDimOptions.m_keepTextOutside, false,
                                               heightDimensionDirection, Autodesk.Revit.DB.Transform.Identity, spiralDimOptions.m_refLinesGStyleId, ref dimensions);

                    //Diameter length dimension
                    getParameterValueFormated(out valueFormated, out valueUnit, ReinforcementUtilities.BendingDetailInternals.GetParamDefinedBySpiralDiameterFormula(m_rebarShape), false, false, false, false);

                    // Diameter text comes from the shape's spiral-diameter parameter.
                    generateLinearDimension(d5, d6, c3,
                                               valueFormated, valueUnit,
                                               segmentLengthDimensionsOffset, false, spiralDimOptions.m_keepTextOutside, false,
                                               pitchDimensionDirection, Autodesk.Revit.DB.Transform.Identity, spiralDimOptions.m_refLinesGStyleId, ref dimensions);
                }
            }

            // The circle branch returns two or four arcs plus an optional dimension. The zig-zag
            // branch returns 12 lines plus three optional dimensions.
            return dimensions;
        }
        #endregion

        #region Angular
        /// <summary>
        /// Unlike the spiral entry points, this one passes the caller's isometric flag through to
        /// the constructor.
        /// </summary>
        public static IList<GeometryObject> ComputeAngularDimensions(IList<ReinfSubelement> subElems, Document doc, ElementId viewId, BarData barData,
            DimensionType dimType, string variesText, bool showParametersName, bool show3dBarsAsIsometric, bool showMinimumMaximum, AngularDimOptions angularDimOptions)
        {
            TextUtils tu = new TextUtils(subElems, doc, viewId, barData, dimType, variesText, showParametersName, show3dBarsAsIsometric, showMinimumMaximum);
            return tu.computeAngularDimensionsInternal(angularDimOptions);
        }
        #endregion
        #region Diameters
        internal static IList<GeometryObject> ComputeBendingDiameterDimensions(IList<ReinfSubelement> reinfSubelements, Document document, ElementId viewId,
            BarData barData, string variesText, bool showParametersName, bool show3dBarsAsIsometric, bool showMinimumMaximum, BendingDiameterDimOptions options)
        {
            // Chooses the radial or the diameter dimension type by options.m_radial. A null
            // dimType reaches the constructor if the element is not a DimensionType.
            var dimType = document.GetElement(options.m_radial ? options.m_radialDimTypeId : options.m_diameterDimTypeId) as Autodesk.Revit.DB.DimensionType;
            var tu = new TextUtils(reinfSubelements, document, viewId, barData, dimType, variesText, showParametersName, show3dBarsAsIsometric, showMinimumMaximum);
            return tu.ComputeBendingDiameterDimensionsInternal(options);
        }

        #endregion

        #region Common methods

        #region Arc length

        /// <summary>
        /// Returns null for any segment that is not one of the four arc kinds, whose curve is not
        /// an Arc, whose content is empty, or whose offset arc cannot be built. Otherwise it
        /// returns a dimension whose text is the segment content. Both out arcs start as null and
        /// are set as the method proceeds.
        /// </summary>
        private Autodesk.Revit.DB.GeometryObject ComputeArcLengthDimensionForSegment(IList<SegmentInfo> allSegments, int ii, bool keepTextPositionAsDefault, bool barRepresentedAsRibbon, double offset,
                 out Arc dimensionArc, out Arc extendedArcWithHooks)
        {
            dimensionArc = null;
            extendedArcWithHooks = null;
            // ii must be a valid index into allSegments; neighbours at ii - 1 and ii + 1 are only
            // read after bounds checks.
            SegmentInfo si = allSegments[ii];
            if (si.type != SegmentType.arc
                && si.type != SegmentType.lappedCircleOverlap
                && si.type != SegmentType.fakeSegment
                && si.type != SegmentType.customFillet)
            {
                return null;
            }
            Arc arc = si.curve as Arc;
            if (null == arc)
            {
                return null;
            }

            // Only plain arc segments are extended for hooks; the other accepted kinds keep their
            // own curve.
            if (si.type == SegmentType.arc)
            {
                bool hookAtStart = false;
                bool hookAtEnd = false;
                // If first segment is a hook then add hook at start
                if (SegmentType.hookAtStart == allSegments[0].type)
                {
                    // A hook counts only if it is the very first or very last segment of the whole
                    // list.
                    hookAtStart = true;
                }
                // If last segment is a hook then add hook at end
                if (SegmentType.hookAtEnd == allSegments[allSegments.Count - 1].type)
                {
                    hookAtEnd = true;
                }
                // Only addhook at start if this is real beginning of the contour (and not in the middle after reversing manual contour curve chain)
                if (ii > 0 && SegmentType.multiplanarConnector == allSegments[ii - 1].type)
                {
                    // A multiplanar connector next to this arc means it is not the true contour
                    // end on that side, so that side's hook is dropped.
                    hookAtStart = false;
                }
                if (ii < allSegments.Count - 1 && SegmentType.multiplanarConnector == allSegments[ii + 1].type)
                {
                    hookAtEnd = false;
                }
                // Compute proper arc
                arc = extendArcToTakeHooksIntoAccount(arc, hookAtStart, hookAtEnd);
            }
            // Set before the empty-content check, so a caller still gets the hook-extended arc
            // even when no dimension is made.
            extendedArcWithHooks = arc;

            if ("" == allSegments[ii].content)
            {
                return null;
            }
            // Distance from the bar arc to the dimension arc. For example, offset 0.1 with ribbon
            // display and a bar diameter of 0.04 gives 0.1 + 0.02 = 0.12.
            double dimensionDistance = offset;
            if (barRepresentedAsRibbon)
            {
                dimensionDistance += m_barDiameter / 2.0;
            }
            if (keepTextPositionAsDefault)
            {
                // Check if we rotate within the arc, or overarc
                Autodesk.Revit.DB.Transform derivative = arc.ComputeDerivatives(0.5, true);
                // Evaluates at the normalized midpoint: BasisX is the tangent there, and arcVec
                // points from the centre out to that midpoint. When the text would face inward,
                // one text height plus offset is added to clear it.
                XYZ arcVec = (derivative.Origin - arc.Center).Normalize();
                if (isDimesionTextOrientedToInside(derivative.BasisX.Normalize(), arcVec))
                {
                    dimensionDistance += getTextHeightPlusOffset();
                }
            }
            try
            {
                // The dimension arc is concentric with the same start/end parameters and frame,
                // only with a larger radius. An inconsistent-arguments failure yields null with
                // dimensionArc still null.
                dimensionArc = Autodesk.Revit.DB.Arc.Create(arc.Center, arc.Radius + dimensionDistance,
                                                          arc.GetEndParameter(0), arc.GetEndParameter(1),
                                                          arc.XDirection, arc.YDirection);
            }
            catch (Autodesk.Revit.Exceptions.ArgumentsInconsistentException)
            {
                return null;
            }
            // Each reference runs radially from a bar-arc end to just past the matching
            // dimension-arc end, overshooting by 1.1 × ShortCurveTolerance, so both lines stay
            // non-degenerate even when the distance is tiny.
            var dim1 = Autodesk.Revit.DB.Line.CreateBound(arc.GetEndPoint(0), dimensionArc.GetEndPoint(0) + m_doc.Application.ShortCurveTolerance * 1.1 * (dimensionArc.GetEndPoint(0) - dimensionArc.Center).Normalize());
            var dim2 = Autodesk.Revit.DB.Line.CreateBound(arc.GetEndPoint(1), dimensionArc.GetEndPoint(1) + m_doc.Application.ShortCurveTolerance * 1.1 * (dimensionArc.GetEndPoint(1) - dimensionArc.Center).Normalize());

            // The measured arc is the hook-extended bar arc, drawn along dimensionArc with the two
            // radial references.
            return ReinforcementUtilities.BendingDetailInternals.CreateArcLengthDimension(m_view, m_dimType, dimensionArc, arc, dim1, dim2, allSegments[ii].content);
        }

        #endregion


        #endregion

    }
    #endregion
}
