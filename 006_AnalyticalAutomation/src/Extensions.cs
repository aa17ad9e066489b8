/*
 * Internal extension methods that classify Dynamo geometry by the Z component of a sampled normal
 * or tangent, read and write Revit parameters by built-in id, and manage analytical-to-physical
 * associations in the current document. All Z comparisons use AlmostEquals with
 * RevitShared.Tolerance against exactly 0 or 1. DetermineMatchingElementType decides whether an
 * analytical panel maps to a wall or a floor type. It uses the panel's structural role first, then
 * LookForMatchingType's thickness-and-material search, and finally the kind of physical element
 * already associated with the panel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using AnalyticalAutomation.AnalyticalElements;
using Autodesk.DesignScript.Geometry;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using DynamoUnits;
using Revit.Elements;
using Revit.GeometryConversion;
using static AnalyticalAutomation.RevitShared;

namespace AnalyticalAutomation
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    internal static class Extensions
    {
        /// <summary>
        /// Converts every segment to a Revit curve and keeps only its start point (GetEndPoint(0)).
        /// A closed polycurve of four lines therefore yields its four corners without repeating the
        /// closing point, while an open polycurve leaves out the final end point.
        /// </summary>
        internal static List<XYZ> GetAllPointAsRvt(this PolyCurve polyCurveDyn)
        {
            List<XYZ> pointListRvt = new List<XYZ>();
            List<Autodesk.Revit.DB.Curve> curveListRvt = polyCurveDyn.Curves().Select((curveDyn) =>
            {
                return curveDyn.ToRevitType();
            }).ToList();

            pointListRvt.AddRange(curveListRvt.Select(curveRvt => curveRvt.GetEndPoint(0)).ToList());

            return pointListRvt;
        }

        internal static bool HasGeometryProperForWall(this Autodesk.DesignScript.Geometry.Surface surfaceDyn)
        {
            // Samples the normal only at the parametric middle of the surface and rejects it when
            // the normal's Z equals 1, meaning the surface faces straight up.
            return !surfaceDyn.NormalAtParameter(0.5, 0.5).Z.AlmostEquals(1.0, RevitShared.Tolerance);
        }

        internal static bool HasGeometryProperForFloor(this Autodesk.DesignScript.Geometry.Surface surfaceDyn)
        {
            // Rejects the surface when the midpoint normal has Z equal to 0, meaning the surface
            // stands vertical; tilted and horizontal surfaces pass.
            return !surfaceDyn.NormalAtParameter(0.5, 0.5).Z.AlmostEquals(0.0, RevitShared.Tolerance);
        }

        internal static bool HasGeometryValidForStructuralFraming(this Autodesk.DesignScript.Geometry.Curve curveDyn)
        {
            // A straight line is rejected only when its tangent's Z equals 1, i.e. it runs
            // vertically.
            if (curveDyn is Autodesk.DesignScript.Geometry.Line lineDyn)
            {
                return !lineDyn.TangentAtParameter(0.0).Z.AlmostEquals(1.0, RevitShared.Tolerance);
            }
            // For other curves, builds a plane through the start, middle and end points and
            // rejects the curve when that plane's normal has Z equal to 0, i.e. the curve lies in
            // a vertical plane.
            return !Autodesk.DesignScript.Geometry.Plane.ByThreePoints(curveDyn.StartPoint, curveDyn.PointAtParameter(0.5), curveDyn.EndPoint).Normal.Z.AlmostEquals(0, RevitShared.Tolerance);
        }

        internal static bool HasGeometryValidForColumn(this Autodesk.DesignScript.Geometry.Curve curveDyn)
        {
            // Only Line instances qualify, and any line whose tangent has a nonzero Z passes, so
            // slanted lines are accepted as well as vertical ones.
            return curveDyn is Autodesk.DesignScript.Geometry.Line lineDyn && !lineDyn.TangentAtParameter(0.0).Z.AlmostEquals(0.0, RevitShared.Tolerance);
        }

        internal static bool IsVertical(this Autodesk.DesignScript.Geometry.Line lineDyn)
        {
            // Uses the same tangent test as the framing check, comparing against 1.
            return lineDyn.TangentAtParameter(0.0).Z.AlmostEquals(1.0, RevitShared.Tolerance);
        }

        internal static bool IsHorizontal(this Autodesk.DesignScript.Geometry.Line lineDyn)
        {
            // Uses the same tangent test, comparing against 0.
            return lineDyn.TangentAtParameter(0.0).Z.AlmostEquals(0.0, RevitShared.Tolerance);
        }

        internal static Revit.Elements.Element GetAssociatedElementIfExists(this Revit.Elements.Element elementDyn)
        {
            AnalyticalToPhysicalAssociationManager analyticalToPhysicalAssociationManager = AnalyticalToPhysicalAssociationManager.GetAnalyticalToPhysicalAssociationManager(RevitShared.Document);
            // Returns null when the element has no association, so callers must check for null
            // before using the result.
            if (!analyticalToPhysicalAssociationManager.HasAssociation(elementDyn.InternalElement.Id))
            {
                return null;
            }
            // Resolves the associated id in the same document and wraps it as a Dynamo element.
            return RevitShared.Document.GetElement(analyticalToPhysicalAssociationManager.GetAssociatedElementId(elementDyn.InternalElement.Id)).ToDSType(true);
        }

        internal static void RemoveAssociation(this Revit.Elements.Element elementDyn)
        {
            AnalyticalToPhysicalAssociationManager analyticalToPhysicalAssociationManager = AnalyticalToPhysicalAssociationManager.GetAnalyticalToPhysicalAssociationManager(RevitShared.Document);
            // Clears whatever association is stored for this element's id.
            analyticalToPhysicalAssociationManager.RemoveAssociation(elementDyn.InternalElement.Id);
        }

        internal static ElementId GetHighestAssociatedLevel(this Autodesk.Revit.DB.Structure.AnalyticalElement analyticalElementRvt)
        {
            // Reads the level id from the built-in parameter, found by scanning the element's
            // parameters in GetParameterById.
            return analyticalElementRvt.GetParameterById(BuiltInParameter.STRUCTURAL_ANALYTICAL_HIGHEST_ASSOCIATED_LEVEL_ID).AsElementId();
        }

        internal static ElementId GetLowestAssociatedLevel(this Autodesk.Revit.DB.Structure.AnalyticalElement analyticalElementRvt)
        {
            // Same lookup as above, for the lowest associated level.
            return analyticalElementRvt.GetParameterById(BuiltInParameter.STRUCTURAL_ANALYTICAL_LOWEST_ASSOCIATED_LEVEL_ID).AsElementId();
        }

        internal static AnalyticalAutomation.AnalyticalPanelMatchingTypeEnum DetermineMatchingElementType(this AnalyticalAutomation.AnalyticalElements.AnalyticalPanel analyticalPanelDyn, out HostObjAttributes matchingType)
        {
            // The role read here takes precedence; the associated physical element only matters
            // when the role is neither wall nor floor and both type searches succeed.
            AnalyticalStructuralRole analyticalStructuralRole = (analyticalPanelDyn.InternalElement as Autodesk.Revit.DB.Structure.AnalyticalPanel).StructuralRole;
            matchingType = null;
            Revit.Elements.Element associatedElement = analyticalPanelDyn.GetAssociatedElementIfExists();

            if (analyticalStructuralRole == AnalyticalStructuralRole.StructuralRoleWall)
            {
                // With a wall role, the result is Wall even when no matching type is found, in
                // which case matchingType stays null.
                matchingType = LookForMatchingType<Autodesk.Revit.DB.WallType>(analyticalPanelDyn);
                return AnalyticalPanelMatchingTypeEnum.Wall;
            }
            else if (analyticalStructuralRole == AnalyticalStructuralRole.StructuralRoleFloor)
            {
                // With a floor role, the result is Floor even if no FloorType matches.
                matchingType = LookForMatchingType<Autodesk.Revit.DB.FloorType>(analyticalPanelDyn);
                return AnalyticalPanelMatchingTypeEnum.Floor;
            }
            else
            {
                Autodesk.Revit.DB.WallType wallType = LookForMatchingType<Autodesk.Revit.DB.WallType>(analyticalPanelDyn);
                Autodesk.Revit.DB.FloorType floorType = LookForMatchingType<Autodesk.Revit.DB.FloorType>(analyticalPanelDyn);

                // For any other role, a unique hit decides: for example, a matching WallType with
                // no matching FloorType yields Wall.
                if (wallType != null && floorType == null)
                {
                    matchingType = wallType;
                    return AnalyticalPanelMatchingTypeEnum.Wall;
                }
                else if (wallType == null && floorType != null)
                {
                    matchingType = floorType;
                    return AnalyticalPanelMatchingTypeEnum.Floor;
                }
                else if (wallType != null && floorType != null)
                {
                    // When both kinds match, the already-associated physical element breaks the
                    // tie.
                    if (associatedElement is Revit.Elements.Wall)
                    {
                        matchingType = wallType;
                        return AnalyticalPanelMatchingTypeEnum.Wall;
                    }
                    else if (associatedElement is Revit.Elements.Floor)
                    {
                        matchingType = floorType;
                        return AnalyticalPanelMatchingTypeEnum.Floor;
                    }
                }
            }

            // Reached when neither type matches, or when both match and the associated element is
            // neither a wall nor a floor (including no association).
            matchingType = null;
            return AnalyticalPanelMatchingTypeEnum.None;
        }

        /// <summary>
        /// Collects every element of class T in the document and returns the first, in collector
        /// order, whose structural layer matches the panel. A match needs the layer width to equal
        /// the panel thickness within tolerance and the same material id; with no match it returns
        /// null.
        /// </summary>
        private static T LookForMatchingType<T> (AnalyticalAutomation.AnalyticalElements.AnalyticalPanel analyticalPanelDyn) where T : HostObjAttributes
        {
            Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanelRvt = analyticalPanelDyn.InternalElement as Autodesk.Revit.DB.Structure.AnalyticalPanel;
            double analyticalPanelThickness = analyticalPanelRvt.Thickness;
            ElementId matId = analyticalPanelRvt.MaterialId;

            FilteredElementCollector collector = new FilteredElementCollector(RevitShared.Document);
            collector.OfClass(typeof(T));

            List<T> elementTypeList = collector.ToElements().Cast<T>().ToList();

            foreach (T elementType in elementTypeList)
            {
                CompoundStructure cs = elementType.GetCompoundStructure();

                if (cs != null)
                {
                    int matIndex = cs.StructuralMaterialIndex;

                    // A StructuralMaterialIndex of -1 means the compound structure has no
                    // structural layer, so there is nothing to compare.
                    if (matIndex != -1)
                    {
                        CompoundStructureLayer compoundStructureLayerRvt = elementType.GetCompoundStructure().GetLayers()[matIndex];
                        if (compoundStructureLayerRvt.Width.AlmostEquals(analyticalPanelThickness, RevitShared.Tolerance) && compoundStructureLayerRvt.MaterialId == matId)
                        {
                            return elementType;
                        }
                    }

                }
            }
            return default(T);
        }

        internal static Autodesk.Revit.DB.Parameter GetParameterById(this Autodesk.Revit.DB.Element elementRvt, BuiltInParameter parameterId)
        {
            if (elementRvt != null)
            {
                if (elementRvt.Parameters.Size > 0)
                {
                    // Matches on the numeric id, which equals the enum value for built-in
                    // parameters. SingleOrDefault throws if two parameters share the id.
                    return elementRvt.Parameters.Cast<Autodesk.Revit.DB.Parameter>().SingleOrDefault(x => x.Id.Value == (long)parameterId);
                }
            }

            // A null element or an empty parameter set yields null rather than an exception.
            return null;
        }

        internal static void SetParameterById(this Autodesk.Revit.DB.Element elementRvt, BuiltInParameter parameterId, object valueRvt)
        {
            Autodesk.Revit.DB.Parameter parameter = elementRvt.GetParameterById(parameterId);

            if (parameter != null)
            {
                // The dynamic cast makes the Set overload be chosen at run time from the actual
                // type of valueRvt (double, int, string or ElementId). As with any Revit model
                // change, this needs an open transaction.
                parameter.Set((dynamic)valueRvt);
            }
        }

        internal static void SetElemDynParameterById(this Revit.Elements.Element elementDyn, BuiltInParameter parameterId, object valueRvt)
        {
            Autodesk.Revit.DB.Parameter parameter = elementDyn.GetElemDynParameterById(parameterId);

            if (parameter != null)
            {
                // A missing parameter is silently skipped, as in SetParameterById.
                parameter.Set((dynamic)valueRvt);
            }
        }

        internal static Autodesk.Revit.DB.Parameter GetElemDynParameterById(this Revit.Elements.Element elementDyn, BuiltInParameter parameterId)
        {
            if (elementDyn != null)
            {
                if (elementDyn.InternalElement.Parameters.Size > 0)
                {
                    // Same scan as GetParameterById, applied to the wrapped Revit element.
                    return elementDyn.InternalElement.Parameters.Cast<Autodesk.Revit.DB.Parameter>().SingleOrDefault(x => x.Id.Value == (long)parameterId);
                }
            }

            return null;
        }

        internal static void AssociateElementWithNoElementTypeCheck(this Revit.Elements.Element thisElement, Revit.Elements.Element elementDyn)
        {
            AnalyticalToPhysicalAssociationManager analyticalToPhysicalAssociationManager = AnalyticalToPhysicalAssociationManager.GetAnalyticalToPhysicalAssociationManager(RevitShared.Document);
            // The first id passed is this element's and the second is elementDyn's; neither
            // element's category is checked before linking.
            analyticalToPhysicalAssociationManager.AddAssociation(thisElement.InternalElement.Id, elementDyn.InternalElement.Id);
        }
    }
}
