/*
 * Draws model lines into a Revit document so that points and segments can be seen. CreateModelLine
 * draws one segment and CreateModelPoint draws a cross, and each curve goes on a sketch plane
 * built by NewSketchPlanePassLine.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;

namespace BendingDetails
{
	public class Debug
	{
		/// <summary>
		/// Chooses the plane normal from a coordinate the endpoints share. Equal X gives normal X,
		/// otherwise equal Y gives normal Y, otherwise Z, and the plane passes through the start
		/// point. For (0,0,0)–(0,3,4) the plane is x = 0.
		/// </summary>
		private static SketchPlane NewSketchPlanePassLine(Document document, Line line)
		{
			XYZ start = line.GetEndPoint(0);
			XYZ end = line.GetEndPoint(1);
			XYZ normal;
			if (start.X == end.X)
			{
				normal = XYZ.BasisX;
			}
			else if (start.Y == end.Y)
			{
				normal = XYZ.BasisY;
			}
			else
			{
				normal = XYZ.BasisZ;
			}
			Plane plane = Plane.CreateByNormalAndOrigin(normal, start);
			return SketchPlane.Create(document, plane);
		}

		public static void CreateModelLine(Document document, XYZ p, XYZ q)
		{
			if (p.IsAlmostEqualTo(q))
			{
				throw new ArgumentException("Expected two different points.");
			}
			Line line = Line.CreateBound(p, q);
			if (null == line)
			{
				throw new Exception("Geometry line creation failed.");
			}
			document.Create.NewModelCurve(line, global::BendingDetails.Debug.NewSketchPlanePassLine(document, line));
		}

		public static void CreateModelPoint(Document document, XYZ p)
		{
			// The cross is two segments, each two units long, centred on p along X and along Y.
			Line xLine = Line.CreateBound(p - XYZ.BasisX, p + XYZ.BasisX);
			Line yLine = Line.CreateBound(p - XYZ.BasisY, p + XYZ.BasisY);
			if (null == xLine || null == yLine)
			{
				throw new Exception("Geometry line creation failed.");
			}
			ModelLine xModelLine = document.Create.NewModelCurve(xLine, global::BendingDetails.Debug.NewSketchPlanePassLine(document, xLine)) as ModelLine;
			ModelLine yModelLine = document.Create.NewModelCurve(yLine, global::BendingDetails.Debug.NewSketchPlanePassLine(document, yLine)) as ModelLine;
			if (xModelLine == null || yModelLine == null)
			{
				throw new Exception("Unable to create model lines");
			}
		}
	}
}
