using Autodesk.DesignScript.Runtime;
using DynamoCoreExtensionsTeltaLia;
using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt;
using Revit.Elements;
using Revit.GeometryConversion;
using RevitServices.Transactions;
using Autodesk.DesignScript.Geometry;
using RevitDB = Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalyticalAutomation.Geometry
{
    [IsVisibleInDynamoLibrary(false)]
    public static class Floor
    {
        /// <summary>
        /// The counterpart of Wall.BySurface for horizontal surfaces: the outer loop and the openings
        /// of the surface become the floor's boundary, raised from the level so that the floor's middle
        /// (its actual location) lies at the surface's height.
        /// </summary>
        public static Revit.Elements.Floor BySurface(Autodesk.DesignScript.Geometry.Surface surface,
                                                     Revit.Elements.FloorType floorType,
                                                     Revit.Elements.Level level)
        {
            // Ellipse arcs are rejected before any geometry work; a null surface gets the same
            // exception.
            if (surface == null || surface.PerimeterCurves().Any(curveDyn => curveDyn is EllipseArc))
                throw new Exception(Properties.Resources.SurfacesContainingEllipseArcsNotSupported);
            if (level == null) throw new ArgumentNullException(nameof(level));

            // One loop for the outline and one for each opening, each through its own patch.
            var surfaceGallarioDynCore = surface.GallarioDynCore();
            var curveLoopsRvt = new List<RevitDB.CurveLoop> { Autodesk.DesignScript.Geometry.Surface.ByPatch(surfaceGallarioDynCore.OuterPerimeterCurves[0]).SuppsDynRvt().GetCurveLoop() };
            curveLoopsRvt.AddRange(surfaceGallarioDynCore.InnerPerimeterCurves[0].Select(polyCurve => Autodesk.DesignScript.Geometry.Surface.ByPatch(polyCurve).SuppsDynRvt().GetCurveLoop()));

            var levelRvt = level.InternalElement as RevitDB.Level;
            // Without a type the document's first floor type is used, as the host does.
            var floorTypeId = floorType?.InternalElement.Id
                ?? new RevitDB.FilteredElementCollector(RevitShared.Document).OfClass(typeof(RevitDB.FloorType)).FirstElementId();

            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
            var floorRvt = RevitDB.Floor.Create(RevitShared.Document, curveLoopsRvt, floorTypeId, levelRvt.Id);
            // The surface's height above the level, plus half the floor's thickness, becomes the offset of its top.
            var heightRvt = curveLoopsRvt[0].First().GetEndPoint(0).Z + floorRvt.get_Parameter(RevitDB.BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM).AsDouble() / 2;
            floorRvt.GetParameterById(RevitDB.BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM).Set(heightRvt - levelRvt.Elevation);
            RevitShared.Document.Regenerate();
            TransactionManager.Instance.TransactionTaskDone();

            return floorRvt.ToDSType(true) as Revit.Elements.Floor;
        }
    }
}
