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
		/// Returns the transform that maps geometry placed by before onto after: after * before⁻¹.
		/// Applying it to a point p gives after(before⁻¹(p)).
		/// </summary>
		public static Transform findTransformTo(this Transform before, Transform after)
		{
			Transform transform = before.Inverse;
			Transform result = after.Multiply(transform);
			return result;
		}

		public static Curve TransformCurve(this Curve curve, Transform trf)
		{
			// Conformal transforms keep angles, so any curve type survives CreateTransformed.
			// Otherwise only bound lines are rebuilt point by point, and any other curve yields
			// null.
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

		/// <summary>
		/// Tests cos² of the angle against ANGLE_EPS² without square roots or normalising.
		/// ANGLE_EPS is 0.1° in radians, so the vectors count as orthogonal within about 0.1°.
		/// Zero-length inputs compare 0 &lt; 0 and return false.
		/// </summary>
		public static bool IsOrthogonalTo(this XYZ a, XYZ b)
		{
			double num = a.DotProduct(b);
			double num2 = a.DotProduct(a);
			double num3 = b.DotProduct(b);
			return num * num < num2 * global::BendingDetails.MathUtils.ANGLE_EPS * num3 * global::BendingDetails.MathUtils.ANGLE_EPS;
		}

		public static bool IsParallelTo(this XYZ a, XYZ b)
		{
			double num = a.DotProduct(a);
			double num2 = b.DotProduct(b);
			double num3 = a.DotProduct(b);
			double num4 = 1E-18;
			if (num < num4 || num2 < num4)
			{
				return false;
			}
			// This is cos² of the angle between a and b. The threshold is about cos²(0.1°), so
			// either direction (same or opposite) within about 0.1° counts as parallel.
			double num5 = num3 / num * (num3 / num2);
			return num5 >= 0.9999969538258021;
		}

		/// <summary>
		/// Returns 1 for the same direction and -1 for the opposite direction. Returns 0 when the
		/// vectors are not parallel or either one is near zero length.
		/// </summary>
		public static int IsParallelApproxTo(this XYZ a, XYZ b)
		{
			double num = a.DotProduct(a);
			double num2 = b.DotProduct(b);
			if (num < 1E-18 || num2 < 1E-18)
			{
				return 0;
			}
			double num3 = a.DotProduct(b);
			if (num3 * num3 < 0.9999969538258021 * num * num2)
			{
				return 0;
			}
			if (!(num3 > 0.0))
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Relative tolerance of 1e-9 scaled by |aa|+|bb|. For example, 1000 and 1000.0000005 are
		/// equal. When both values are near zero, the result is always true.
		/// </summary>
		public static bool AlmostEqual(this double aa, double bb)
		{
			double num = Math.Abs(aa) + Math.Abs(bb);
			if (num < 1E-09)
			{
				return true;
			}
			double num2 = Math.Abs(aa - bb);
			return num2 <= num * 1E-09;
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
		/// Replaces the outline in place with the axis-aligned box of all 8 transformed corners.
		/// Without this, a rotation could leave the minimum above the maximum on some axis.
		/// </summary>
		public static void Transform(this Outline outline, Transform trf)
		{
			if (trf.IsIdentity)
			{
				return;
			}
			XYZ[] array = new XYZ[]
			{
				outline.MinimumPoint,
				outline.MaximumPoint
			};
			XYZ[] array2 = new XYZ[2];
			int num = 0;
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					for (int k = 0; k < 2; k++)
					{
						XYZ xyz = new XYZ(array[i][0], array[j][1], array[k][2]);
						xyz = trf.OfPoint(xyz);
						// The first corner seeds both the minimum and the maximum, so later
						// corners only widen the box.
						if (num == 0)
						{
							array2[0] = xyz;
							array2[1] = xyz;
						}
						else
						{
							for (int l = 0; l < 3; l++)
							{
								bool flag = l == 0;
								bool flag2 = l == 1;
								bool flag3 = l == 2;
								if (array2[0][l] > xyz[l])
								{
									array2[0] = new XYZ(flag ? xyz[l] : array2[0][0], flag2 ? xyz[l] : array2[0][1], flag3 ? xyz[l] : array2[0][2]);
								}
								if (array2[1][l] < xyz[l])
								{
									array2[1] = new XYZ(flag ? xyz[l] : array2[1][0], flag2 ? xyz[l] : array2[1][1], flag3 ? xyz[l] : array2[1][2]);
								}
							}
						}
						num++;
					}
				}
			}
			outline.MinimumPoint = array2[0];
			outline.MaximumPoint = array2[1];
		}

		/// <summary>
		/// Returns the unit direction of vec's projection onto the plane. The result is normalised,
		/// except when vec is already orthogonal to the normal; then vec is returned unchanged,
		/// keeping its length.
		/// </summary>
		public static XYZ projectVectorOnPlane(XYZ vec, XYZ planeNorm, XYZ planeOrigin)
		{
			if (vec.IsOrthogonalTo(planeNorm))
			{
				return vec;
			}
			Plane plane = Plane.CreateByNormalAndOrigin(planeNorm, planeOrigin);
			XYZ xyz = new XYZ();
			XYZ p = xyz + vec;
			UV uv = new UV();
			UV uv2 = new UV();
			double num;
			plane.Project(xyz, out uv, out num);
			plane.Project(p, out uv2, out num);
			XYZ p2 = plane.evaluate(uv);
			XYZ xyz2 = plane.evaluate(uv2);
			XYZ xyz3 = xyz2 - p2;
			return xyz3.Normalize();
		}

		public static XYZ evaluate(this Plane plane, UV uv)
		{
			XYZ xyz = uv.U * plane.XVec + uv.V * plane.YVec;
			xyz += plane.Origin;
			return xyz;
		}

		/// <summary>
		/// Angle from vec1 to vec2 in [0, 2π). With norm given, the sign follows the right-hand
		/// rule about norm, so a clockwise quarter turn gives 3π/2 rather than -π/2. With no norm,
		/// the cross-product length is never negative, so the result stays within [0, π].
		/// </summary>
		public static double VecAngle(XYZ vec1, XYZ vec2, XYZ norm)
		{
			double num = vec1.DotProduct(vec2);
			if (norm != null)
			{
				double num2 = vec1.DotProduct(norm);
				double num3 = vec2.DotProduct(norm);
				num -= num2 * num3;
			}
			XYZ xyz = vec1.CrossProduct(vec2);
			double num4 = (norm != null) ? xyz.DotProduct(norm) : xyz.GetLength();
			double num5 = Math.Atan2(num4, num);
			if (num5 < 0.0)
			{
				num5 += Math.PI * 2;
			}
			return num5;
		}

		/// <summary>
		/// Average of every curve endpoint, weighted equally. Arcs contribute only their ends, not
		/// their midpoints. An empty list gives the origin.
		/// </summary>
		public static XYZ CurvesCenter(this IList<Curve> curves)
		{
			if (curves.Count <= 0)
			{
				return XYZ.Zero;
			}
			XYZ xyz = curves[0].GetEndPoint(0) + curves[0].GetEndPoint(1);
			for (int i = 1; i < curves.Count; i++)
			{
				xyz += curves[i].GetEndPoint(0);
				xyz += curves[i].GetEndPoint(1);
			}
			return xyz / ((double)curves.Count * 2.0);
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
		/// Returns null for an empty list. Only the first outline is taken without an empty check;
		/// later null or empty outlines are skipped.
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
					Outline outline2 = ReinforcementUtilities.BendingDetailInternals.ComputeOutlineInView(geometryObject, view);
					if (outline2 != null && !outline2.IsEmpty)
					{
						outline.AddPoint(outline2.MinimumPoint);
						outline.AddPoint(outline2.MaximumPoint);
					}
				}
			}
			return outline;
		}

		/// <summary>
		/// Returns null instead of throwing when the points are closer than tooShortCurve, so
		/// callers must check for null.
		/// </summary>
		public static Line CreateSafeBoundLine(XYZ pntStart, XYZ pntEnd)
		{
			double num = (pntStart - pntEnd).GetLength();
			if (num.isLessOrAlmostEqualThan(global::BendingDetails.MathUtils.tooShortCurve))
			{
				return null;
			}
			return Line.CreateBound(pntStart, pntEnd);
		}

		public static XYZ ProjectPoint(this Plane plane, XYZ pntToProject)
		{
			UV uv;
			double num;
			plane.Project(pntToProject, out uv, out num);
			return global::BendingDetails.MathUtils.evaluate(plane, uv);
		}

		/// <summary>
		/// Returns the component of vec perpendicular to another. When another is near zero, the
		/// result is the zero vector rather than vec.
		/// </summary>
		internal static XYZ vecDecompose(XYZ vec, XYZ another)
		{
			XYZ xyz = new XYZ();
			double num = another.DotProduct(another);
			if (num > 1E-09)
			{
				xyz = vec.DotProduct(another) / num * another;
			}
			else
			{
				return new XYZ();
			}
			return vec - xyz;
		}
	}
}
