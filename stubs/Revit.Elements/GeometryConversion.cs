// Stand-in for the visual-programming host's model-element library: conversion of the CAD host's
// curves and faces to the geometry kernel's and back. Lengths cross at the factor of UnitConverter.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.DesignScript.Geometry;
using Autodesk.Revit.DB;
using DB = Autodesk.Revit.DB;
using Curve = Autodesk.DesignScript.Geometry.Curve;
using Point = Autodesk.DesignScript.Geometry.Point;
using Surface = Autodesk.DesignScript.Geometry.Surface;

namespace Revit.GeometryConversion
{
    public static class UnitConverter
    {
        /// <summary>Host lengths to node lengths: the stand-in's nodes work in the host's own length unit.</summary>
        public static double HostToDynamoFactor(ForgeTypeId specTypeId) => 1.0;

        public static double DynamoToHostFactor(ForgeTypeId specTypeId) => 1.0 / HostToDynamoFactor(specTypeId);

        /// <summary>The node library's unit for a host display unit: the same unit id.</summary>
        public static ForgeTypeId ConvertRevitInternalUnitTypeIdToSupportedUnitTypeId(ForgeTypeId unitTypeId) => new ForgeTypeId(unitTypeId.TypeId);

        internal static Point ToPoint(this XYZ xyz) =>
            Point.ByCoordinates(xyz.X * HostToDynamoFactor(SpecTypeId.Length), xyz.Y * HostToDynamoFactor(SpecTypeId.Length), xyz.Z * HostToDynamoFactor(SpecTypeId.Length));

        internal static XYZ ToXyz(this Point point) =>
            new XYZ(point.X * DynamoToHostFactor(SpecTypeId.Length), point.Y * DynamoToHostFactor(SpecTypeId.Length), point.Z * DynamoToHostFactor(SpecTypeId.Length));

        internal static Vector ToVector(this XYZ xyz) => Vector.ByCoordinates(xyz.X, xyz.Y, xyz.Z);
    }

    public static class RevitToProtoCurve
    {
        /// <summary>Lines and arcs; other host curves have no counterpart in the stand-in.</summary>
        public static Curve ToProtoType(this DB.Curve revitCurve, bool performHostUnitConversion = true)
        {
            if (revitCurve is DB.Line line)
                return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(line.GetEndPoint(0).ToPoint(), line.GetEndPoint(1).ToPoint());
            if (revitCurve is DB.Arc arc)
            {
                double sweep = (arc.GetEndParameter(1) - arc.GetEndParameter(0)) * 180.0 / Math.PI;
                return Autodesk.DesignScript.Geometry.Arc.ByCenterPointStartPointSweepAngle(arc.Center.ToPoint(), arc.GetEndPoint(0).ToPoint(), sweep, arc.Normal.ToVector());
            }
            throw new NotSupportedException("The curve " + revitCurve?.GetType().Name + " has no counterpart in the geometry kernel.");
        }
    }

    public static class ProtoToRevitCurve
    {
        public static DB.Curve ToRevitType(this Curve curve, bool performHostUnitConversion = true)
        {
            if (curve is Autodesk.DesignScript.Geometry.Line)
                return DB.Line.CreateBound(curve.StartPoint.ToXyz(), curve.EndPoint.ToXyz());
            if (curve is Autodesk.DesignScript.Geometry.Arc arc)
            {
                if (arc.IsClosed) throw new ArgumentException("A closed arc cannot be one host curve.");
                return DB.Arc.Create(arc.StartPoint.ToXyz(), arc.EndPoint.ToXyz(), arc.PointAtParameter(0.5).ToXyz());
            }
            throw new NotSupportedException("The curve " + curve?.GetType().Name + " has no counterpart in the host.");
        }
    }

    public static class RevitToProtoFace
    {
        /// <summary>The face bounded by its edge loops: the first loop outside, the others holes.</summary>
        public static IEnumerable<Surface> ToProtoType(this Face revitFace, bool performHostUnitConversion = true)
        {
            List<Surface> loops = revitFace.GetEdgesAsCurveLoops()
                .Select(loop => Surface.ByPatch(PolyCurve.ByJoinedCurves(loop.Select(c => c.ToProtoType()))))
                .ToList();
            return new[] { loops.Count > 1 ? loops[0].Difference(loops.Skip(1)) : loops[0] };
        }
    }
}
