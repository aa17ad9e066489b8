/*
 * Extension methods that test whether a Revit IntersectionResult holds a given value by reading
 * that property and returning false when the read throws Revit's InvalidOperationException. Each
 * method stands alone, with no shared state or required call order.
 */
using System;
using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO
{
    public static class ItIntersectionExtensions
    {
        /// <summary>
        /// Only Revit's InvalidOperationException is caught; any other exception reaches the
        /// caller.
        /// </summary>
        public static bool isEdgeSet(this IntersectionResult This)
        {
            try
            {
                // The object-valued probes also report unset when the read succeeds but returns
                // null.
                return (This.EdgeObject != null);
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException) { return false; }   
        }

        public static bool isXYZPointSet(this IntersectionResult This)
        {
            try
            {
                return (This.XYZPoint != null);
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException) { return false; }
        }

        public static bool isUVPointSet(this IntersectionResult This)
        {
            try
            {
                return (This.UVPoint != null);
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException) { return false; }
        }

        public static bool isParameterSet(this IntersectionResult This)
        {
            try
            {
                // The value is read only to see whether it throws; any returned double, even zero,
                // counts as set.
                double parm = This.Parameter;
                return true;
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException) { return false; }
        }

        public static bool isDistanceSet(this IntersectionResult This)
        {
            try
            {
                // Distance follows the same rule as Parameter.
                double dist = This.Distance;
                return true;
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException) { return false; }
        }

        public static bool isEdgeParameterSet(this IntersectionResult This)
        {
            try
            {
                double parm = This.EdgeParameter;
                return true;
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException) { return false; }
        }
    }
}
