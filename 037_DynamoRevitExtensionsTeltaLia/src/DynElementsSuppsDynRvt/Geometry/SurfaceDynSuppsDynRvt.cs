/*
 * Turns the boundary of a Dynamo surface into a Revit CurveLoop: each perimeter curve is converted
 * with ToRevitType, and the curves are passed in perimeter order to CurveLoop.Create.
 */
using System;
using System.Collections.Generic;

using Autodesk.DesignScript.Geometry;
using Autodesk.Revit.DB;

using Revit.GeometryConversion;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Geometry
{
    public class SurfaceDynSuppsDynRvt : GeometryDynSuppsDynRvt<Autodesk.DesignScript.Geometry.Surface>
    {
        public SurfaceDynSuppsDynRvt(Autodesk.DesignScript.Geometry.Surface surface) : base(surface) { }


        public CurveLoop GetCurveLoop()
        {
            IList<Autodesk.Revit.DB.Curve> revitCurveLoop = new List<Autodesk.Revit.DB.Curve>();
            var dynamoCurves = Item.PerimeterCurves();
            // A single perimeter curve is a closed boundary such as a circle, so it is split at
            // parameters 0.5 and 1.0 to build the loop from separate pieces.
            if (dynamoCurves.Length == 1)
            {
                dynamoCurves = dynamoCurves[0].SplitByParameter(new double[] {0.5, 1.0});
            }
            foreach (var dynamoCurve in dynamoCurves)
            {
                // One elliptical arc stops the whole conversion before any loop is created.
                if (dynamoCurve is EllipseArc)
                {
                    throw new Exception("Surfaces containing EllipsesArcs are not supported.");
                }
                revitCurveLoop.Add(dynamoCurve.ToRevitType());
            }

            return CurveLoop.Create(revitCurveLoop);
        }
    }
}
