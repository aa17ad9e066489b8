/*
 * Defines the objective kinds as a closed set of eight static instances of a sealed class, each
 * built once by the static initializer with a string equal to its field name.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcObjectiveEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcObjectiveEnum : ENUMERATION
    {
        public static readonly IfcObjectiveEnum CODECOMPLIANCE = new("CODECOMPLIANCE");
        public static readonly IfcObjectiveEnum DESIGNINTENT = new("DESIGNINTENT");
        public static readonly IfcObjectiveEnum HEALTHANDSAFETY = new("HEALTHANDSAFETY");
        public static readonly IfcObjectiveEnum REQUIREMENT = new("REQUIREMENT");
        public static readonly IfcObjectiveEnum SPECIFICATION = new("SPECIFICATION");
        public static readonly IfcObjectiveEnum TRIGGERCONDITION = new("TRIGGERCONDITION");
        public static readonly IfcObjectiveEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcObjectiveEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// The constructor is private and the class is sealed, so no further values can appear, and
        /// any non-null IfcObjectiveEnum is one of these eight.
        /// </summary>
        private IfcObjectiveEnum(string value) : base(value) { }
    }
}
