/*
 * Holds nine property-source values as static singletons. With a sealed class and a private
 * constructor, no other instance can appear, so identity comparison is enough to tell values
 * apart.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPropertySourceEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcPropertySourceEnum : ENUMERATION
    {
        public static readonly IfcPropertySourceEnum DESIGN = new("DESIGN");
        public static readonly IfcPropertySourceEnum DESIGNMAXIMUM = new("DESIGNMAXIMUM");
        public static readonly IfcPropertySourceEnum DESIGNMINIMUM = new("DESIGNMINIMUM");
        public static readonly IfcPropertySourceEnum SIMULATED = new("SIMULATED");
        public static readonly IfcPropertySourceEnum ASBUILT = new("ASBUILT");
        public static readonly IfcPropertySourceEnum COMMISSIONING = new("COMMISSIONING");
        public static readonly IfcPropertySourceEnum MEASURED = new("MEASURED");
        public static readonly IfcPropertySourceEnum USERDEFINED = new("USERDEFINED");
        /// <summary>
        /// This set ends in NOTKNOWN rather than NOTDEFINED, so a generic lookup for a member named
        /// NOTDEFINED finds none in this class.
        /// </summary>
        public static readonly IfcPropertySourceEnum NOTKNOWN = new("NOTKNOWN");

        private IfcPropertySourceEnum(string value) : base(value) { }
    }
}
