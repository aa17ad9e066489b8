using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBSplineCurveForm: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcBSplineCurveForm : ENUMERATION
    {
        public static readonly IfcBSplineCurveForm POLYLINE_FORM = new("POLYLINE_FORM");
        public static readonly IfcBSplineCurveForm CIRCULAR_ARC = new("CIRCULAR_ARC");
        public static readonly IfcBSplineCurveForm ELLIPTIC_ARC = new("ELLIPTIC_ARC");
        public static readonly IfcBSplineCurveForm PARABOLIC_ARC = new("PARABOLIC_ARC");
        public static readonly IfcBSplineCurveForm HYPERBOLIC_ARC = new("HYPERBOLIC_ARC");
        public static readonly IfcBSplineCurveForm UNSPECIFIED = new("UNSPECIFIED");

        private IfcBSplineCurveForm(string value) : base(value) { }
    }
}
