/*
 * Holds sixteen SI prefix names as static singletons, ordered from largest to smallest. The class
 * stores only each name as text, not its multiplying factor, and the private constructor keeps the
 * set closed.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSIPrefix: each value is one shared instance, written as .VALUE. and read back
    /// by that name.
    /// </summary>
    public sealed class IfcSIPrefix : ENUMERATION
    {
        /// <summary>
        /// By SI definition EXA is a factor of 10^18, and the factors fall field by field, through
        /// KILO at 10^3 and MILLI at 10^-3, down to ATTO at 10^-18. This class holds no factors, so
        /// code that needs one has to map the name itself.
        /// </summary>
        public static readonly IfcSIPrefix EXA = new("EXA");
        public static readonly IfcSIPrefix PETA = new("PETA");
        public static readonly IfcSIPrefix TERA = new("TERA");
        public static readonly IfcSIPrefix GIGA = new("GIGA");
        public static readonly IfcSIPrefix MEGA = new("MEGA");
        public static readonly IfcSIPrefix KILO = new("KILO");
        public static readonly IfcSIPrefix HECTO = new("HECTO");
        public static readonly IfcSIPrefix DECA = new("DECA");
        public static readonly IfcSIPrefix DECI = new("DECI");
        public static readonly IfcSIPrefix CENTI = new("CENTI");
        public static readonly IfcSIPrefix MILLI = new("MILLI");
        public static readonly IfcSIPrefix MICRO = new("MICRO");
        public static readonly IfcSIPrefix NANO = new("NANO");
        public static readonly IfcSIPrefix PICO = new("PICO");
        public static readonly IfcSIPrefix FEMTO = new("FEMTO");
        public static readonly IfcSIPrefix ATTO = new("ATTO");

        private IfcSIPrefix(string value) : base(value) { }
    }
}
