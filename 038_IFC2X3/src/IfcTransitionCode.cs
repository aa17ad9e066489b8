using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTransitionCode: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcTransitionCode : ENUMERATION
    {
        public static readonly IfcTransitionCode DISCONTINUOUS = new("DISCONTINUOUS");
        public static readonly IfcTransitionCode CONTINUOUS = new("CONTINUOUS");
        public static readonly IfcTransitionCode CONTSAMEGRADIENT = new("CONTSAMEGRADIENT");
        public static readonly IfcTransitionCode CONTSAMEGRADIENTSAMECURVATURE = new("CONTSAMEGRADIENTSAMECURVATURE");

        private IfcTransitionCode(string value) : base(value) { }
    }
}
