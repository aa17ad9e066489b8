/*
 * Geometry helpers for bending details: tolerant comparisons of doubles and vectors, transforms of
 * curves and outlines, plane projections, signed angles, and outlines of curves in a view. Most
 * comparisons go through AlmostEqual, whose tolerance grows with the size of the operands. The
 * vector tests work on squared lengths, so no square roots are needed. Several helpers return null
 * or a zero vector for degenerate input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit;
using Autodesk.Revit.DB;

namespace BendingDetails
{
	public static class MathUtils
	{
		public const double ANGLE_EPS = 0.0017453292519943296;
		public const double DOUBLE_EPS = 1E-09;
		public const double DOUBLE_EPS_SQUARE = 1.0E-18;
		public const double PI = 3.14159265358979;
		public const double DOUBLE_PI = 6.28318530717958;
		public const double tooShortCurve = 0.0025602645572916664;

		/// <summary>
		/// Returns after × before⁻¹, which moves a point placed by before to where after would
		/// place it.
		/// </summary>
		public static Transform findTransformTo(this Transform before, Transform after)
		{
			Transform inverse = before.Inverse;
			return after.Multiply(inverse);
		}

		public static Curve TransformCurve(this Curve curve, Transform trf)
		{
			// A non-conformal transform is applied only to bound lines, by moving their two
			// endpoints. Any other curve gives null.
			if (trf.IsConformal)
			{
				return curve.CreateTransformed(trf);
			}
			Line line = curve as Line;
			if (line == null || !line.IsBound)
			{
				return null;
			}
			XYZ begin = trf.OfPoint(line.GetEndPoint(0));
			XYZ end = trf.OfPoint(line.GetEndPoint(1));
			return Line.CreateBound(begin, end);
		}

		public static bool IsOrthogonalTo(this XYZ a, XYZ b)
		{
			double dot = a.DotProduct(b);
			double aLengthSquared = a.DotProduct(a);
			double bLengthSquared = b.DotProduct(b);
			// Compares dot² with |a|²·|b|²·ε², which tests |cos θ| < ANGLE_EPS without square
			// roots. A zero vector gives 0 < 0, so it is never orthogonal.
			return dot * dot < aLengthSquared * global::BendingDetails.MathUtils.ANGLE_EPS * bLengthSquared * global::BendingDetails.MathUtils.ANGLE_EPS;
		}

		public static bool IsParallelTo(this XYZ a, XYZ b)
		{
			double aLengthSquared = a.DotProduct(a);
			double bLengthSquared = b.DotProduct(b);
			double dot = a.DotProduct(b);
			// A vector with near-zero length is never parallel to anything. Because the cosine is
			// squared, opposite directions also count as parallel.
			if (aLengthSquared < DOUBLE_EPS_SQUARE || bLengthSquared < DOUBLE_EPS_SQUARE)
			{
				return false;
			}
			double cosSquared = dot / aLengthSquared * (dot / bLengthSquared);
			return cosSquared >= 0.9999969538258021;
		}

		/// <summary>
		/// Returns 1 for the same direction, -1 for opposite directions, and 0 when the vectors are
		/// not parallel or either one is degenerate. It uses the same threshold as IsParallelTo.
		/// </summary>
		public static int IsParallelApproxTo(this XYZ a, XYZ b)
		{
			double aLengthSquared = a.DotProduct(a);
			double bLengthSquared = b.DotProduct(b);
			if (aLengthSquared < DOUBLE_EPS_SQUARE || bLengthSquared < DOUBLE_EPS_SQUARE)
			{
				return 0;
			}
			double dot = a.DotProduct(b);
			if (dot * dot < 0.9999969538258021 * aLengthSquared * bLengthSquared)
			{
				return 0;
			}
			if (!(dot > 0.0))
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Two values count as equal when their difference is at most 1e-9 times |aa|+|bb|, or when
		/// that sum is below 1e-9. So 1000 and 1000.000001 are equal (the limit is 2e-6), but 0 and
		/// 1e-8 are not (the limit is 1e-17).
		/// </summary>
		public static bool AlmostEqual(this double aa, double bb)
		{
			double magnitude = Math.Abs(aa) + Math.Abs(bb);
			if (magnitude < DOUBLE_EPS)
			{
				return true;
			}
			double difference = Math.Abs(aa - bb);
			return difference <= magnitude * DOUBLE_EPS;
		}

		public static bool isGreaterThanOrAlmostEqual(this double aa, double bb)
		{
			return aa > bb || aa.AlmostEqual(bb);
		}

		public static bool isStrictlyGreatherThan(this double aa, double bb)
		{
			return aa > bb && !aa.AlmostEqual(bb);
		}

		public static bool isLessOrAlmostEqualThan(this double aa, double bb)
		{
			return aa < bb || aa.AlmostEqual(bb);
		}

		public static bool isStrictlyLessThan(this double aa, double bb)
		{
			return aa < bb && !aa.AlmostEqual(bb);
		}

		public static double getHeightInXY(this Outline outline)
		{
			return outline.MaximumPoint.Y - outline.MinimumPoint.Y;
		}

		public static double getWidthInXY(this Outline outline)
		{
			return outline.MaximumPoint.X - outline.MinimumPoint.X;
		}

		/// <summary>
		/// Replaces the box in place with the axis-aligned bounds of its eight transformed corners,
		/// so a rotated box grows to enclose its rotated shape. An identity transform leaves the
		/// box unchanged.
		/// </summary>
		public static void Transform(this Outline outline, Transform trf)
		{
			if (trf.IsIdentity)
			{
				return;
			}
			XYZ[] corners = new XYZ[]
			{
				outline.MinimumPoint,
				outline.MaximumPoint
			};
			XYZ[] bounds = new XYZ[2];
			int cornerCount = 0;
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					for (int k = 0; k < 2; k++)
					{
						XYZ corner = new XYZ(corners[i][0], corners[j][1], corners[k][2]);
						corner = trf.OfPoint(corner);
						if (cornerCount == 0)
						{
							bounds[0] = corner;
							bounds[1] = corner;
						}
						else
						{
							for (int l = 0; l < 3; l++)
							{
								bool isX = l == 0;
								bool isY = l == 1;
								bool isZ = l == 2;
								if (bounds[0][l] > corner[l])
								{
									bounds[0] = new XYZ(isX ? corner[l] : bounds[0][0], isY ? corner[l] : bounds[0][1], isZ ? corner[l] : bounds[0][2]);
								}
								if (bounds[1][l] < corner[l])
								{
									bounds[1] = new XYZ(isX ? corner[l] : bounds[1][0], isY ? corner[l] : bounds[1][1], isZ ? corner[l] : bounds[1][2]);
								}
							}
						}
						cornerCount++;
					}
				}
			}
			outline.MinimumPoint = bounds[0];
			outline.MaximumPoint = bounds[1];
		}

		public static XYZ projectVectorOnPlane(XYZ vec, XYZ planeNorm, XYZ planeOrigin)
		{
			// A vector already orthogonal to the normal lies in the plane and comes back at its
			// own length. Any other vector is projected and then normalized.
			if (vec.IsOrthogonalTo(planeNorm))
			{
				return vec;
			}
			Plane plane = Plane.CreateByNormalAndOrigin(planeNorm, planeOrigin);
			XYZ origin = new XYZ();
			XYZ tip = origin + vec;
			UV originUV = new UV();
			UV tipUV = new UV();
			double distance;
			plane.Project(origin, out originUV, out distance);
			plane.Project(tip, out tipUV, out distance);
			XYZ projectedOrigin = plane.evaluate(originUV);
			XYZ projectedTip = plane.evaluate(tipUV);
			XYZ projectedVec = projectedTip - projectedOrigin;
			return projectedVec.Normalize();
		}

		public static XYZ evaluate(this Plane plane, UV uv)
		{
			XYZ point = uv.U * plane.XVec + uv.V * plane.YVec;
			point += plane.Origin;
			return point;
		}

		/// <summary>
		/// Gives the angle from vec1 to vec2 in [0, 2π), counterclockwise about norm. Subtracting
		/// the normal components leaves the dot product of the in-plane parts when norm has unit
		/// length. With vec1 = X, vec2 = Y and norm = Z the result is atan2(1, 0) = π/2; with norm
		/// = −Z it is 3π/2. Without a norm the cross length is never negative, so the result stays
		/// in [0, π].
		/// </summary>
		public static double VecAngle(XYZ vec1, XYZ vec2, XYZ norm)
		{
			double cosPart = vec1.DotProduct(vec2);
			if (norm != null)
			{
				double vec1Normal = vec1.DotProduct(norm);
				double vec2Normal = vec2.DotProduct(norm);
				cosPart -= vec1Normal * vec2Normal;
			}
			XYZ cross = vec1.CrossProduct(vec2);
			double sinPart = (norm != null) ? cross.DotProduct(norm) : cross.GetLength();
			double angle = Math.Atan2(sinPart, cosPart);
			if (angle < 0.0)
			{
				angle += Math.PI * 2;
			}
			return angle;
		}

		/// <summary>
		/// Averages all endpoints, so a point shared by two curves is counted twice. An empty list
		/// gives the origin.
		/// </summary>
		public static XYZ CurvesCenter(this IList<Curve> curves)
		{
			if (curves.Count <= 0)
			{
				return XYZ.Zero;
			}
			XYZ sum = curves[0].GetEndPoint(0) + curves[0].GetEndPoint(1);
			for (int i = 1; i < curves.Count; i++)
			{
				sum += curves[i].GetEndPoint(0);
				sum += curves[i].GetEndPoint(1);
			}
			return sum / (curves.Count * 2.0);
		}

		public static Outline GetCurvesOutline(this IList<Curve> curves, View view)
		{
			IList<GeometryObject> list = new List<GeometryObject>();
			foreach (Curve item in curves)
			{
				list.Add(item);
			}
			return list.GetNodesOutline(view);
		}

		/// <summary>
		/// The first node's outline starts the result, and later nodes widen it by their corners,
		/// skipping null or empty outlines. An empty list returns null.
		/// </summary>
		public static Outline GetNodesOutline(this IList<GeometryObject> nodes, View view)
		{
			Outline outline = null;
			foreach (GeometryObject geometryObject in nodes)
			{
				if (outline == null)
				{
					outline = ReinforcementUtilities.BendingDetailInternals.ComputeOutlineInView(geometryObject, view);
				}
				else
				{
					Outline nodeOutline = ReinforcementUtilities.BendingDetailInternals.ComputeOutlineInView(geometryObject, view);
					if (nodeOutline != null && !nodeOutline.IsEmpty)
					{
						outline.AddPoint(nodeOutline.MinimumPoint);
						outline.AddPoint(nodeOutline.MaximumPoint);
					}
				}
			}
			return outline;
		}

		public static Line CreateSafeBoundLine(XYZ pntStart, XYZ pntEnd)
		{
			double length = (pntStart - pntEnd).GetLength();
			// A length at or within tolerance of tooShortCurve gives null instead of a line.
			if (length.isLessOrAlmostEqualThan(global::BendingDetails.MathUtils.tooShortCurve))
			{
				return null;
			}
			return Line.CreateBound(pntStart, pntEnd);
		}

		public static XYZ ProjectPoint(this Plane plane, XYZ pntToProject)
		{
			UV uv;
			double distance;
			plane.Project(pntToProject, out uv, out distance);
			return global::BendingDetails.MathUtils.evaluate(plane, uv);
		}

		/// <summary>
		/// Removes from vec its component along another. For vec (1, 1, 0) and another (2, 0, 0)
		/// the projection is (1, 0, 0), which leaves (0, 1, 0). If another has near-zero length,
		/// the result is the zero vector.
		/// </summary>
		internal static XYZ vecDecompose(XYZ vec, XYZ another)
		{
			XYZ projection = new XYZ();
			double anotherLengthSquared = another.DotProduct(another);
			if (anotherLengthSquared > 1E-09)
			{
				projection = vec.DotProduct(another) / anotherLengthSquared * another;
			}
			else
			{
				return new XYZ();
			}
			return vec - projection;
		}
	}
}
