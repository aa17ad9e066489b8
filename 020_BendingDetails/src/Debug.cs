using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;

namespace BendingDetails
{
	public class Debug
	{
		private static SketchPlane NewSketchPlanePassLine(Document document, Line line)
		{
			XYZ endPoint = line.GetEndPoint(0);
			XYZ endPoint2 = line.GetEndPoint(1);
			XYZ normal;
			// Picks a plane normal perpendicular to the line when it runs in a coordinate plane.
			// The checks use exact float comparison, so a general 3D line gets BasisZ and may not
			// lie in the plane.
			if (endPoint.X == endPoint2.X)
			{
				normal = XYZ.BasisX;
			}
			else if (endPoint.Y == endPoint2.Y)
			{
				normal = XYZ.BasisY;
			}
			else
			{
				normal = XYZ.BasisZ;
			}
			Plane plane = Plane.CreateByNormalAndOrigin(normal, endPoint);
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

		/// <summary>
		/// Marks the point with a 2-foot cross in the XY plane. Both model curves are added to the
		/// document, so the call needs an open transaction.
		/// </summary>
		public static void CreateModelPoint(Document document, XYZ p)
		{
			Line line = Line.CreateBound(p - XYZ.BasisX, p + XYZ.BasisX);
			Line line2 = Line.CreateBound(p - XYZ.BasisY, p + XYZ.BasisY);
			if (null == line || null == line2)
			{
				throw new Exception("Geometry line creation failed.");
			}
			ModelLine modelLine = document.Create.NewModelCurve(line, global::BendingDetails.Debug.NewSketchPlanePassLine(document, line)) as ModelLine;
			ModelLine modelLine2 = document.Create.NewModelCurve(line2, global::BendingDetails.Debug.NewSketchPlanePassLine(document, line2)) as ModelLine;
			if (modelLine == null || modelLine2 == null)
			{
				throw new Exception("Unable to create model lines");
			}
		}
	}
}
