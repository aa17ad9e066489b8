/*
 * Holds thirty SI unit names as shared instances, created once when the type is initialized. The
 * class is sealed with a private constructor, so only these fields can be values, and each field
 * hands its identifier text to the base. There is neither USERDEFINED nor NOTDEFINED, so every
 * value names a concrete unit. The names carry no prefix; in IFC a prefix such as
 * IfcSIPrefix.MILLI is a separate choice.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSIUnitName: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcSIUnitName : ENUMERATION
    {
        public static readonly IfcSIUnitName AMPERE = new("AMPERE");
        public static readonly IfcSIUnitName BECQUEREL = new("BECQUEREL");
        public static readonly IfcSIUnitName CANDELA = new("CANDELA");
        public static readonly IfcSIUnitName COULOMB = new("COULOMB");
        public static readonly IfcSIUnitName CUBIC_METRE = new("CUBIC_METRE");
        public static readonly IfcSIUnitName DEGREE_CELSIUS = new("DEGREE_CELSIUS");
        public static readonly IfcSIUnitName FARAD = new("FARAD");
        /// <summary>
        /// Mass is named GRAM, not kilogram, so a kilogram is GRAM paired with the KILO prefix, a
        /// factor of 10^3.
        /// </summary>
        public static readonly IfcSIUnitName GRAM = new("GRAM");
        public static readonly IfcSIUnitName GRAY = new("GRAY");
        public static readonly IfcSIUnitName HENRY = new("HENRY");
        public static readonly IfcSIUnitName HERTZ = new("HERTZ");
        public static readonly IfcSIUnitName JOULE = new("JOULE");
        public static readonly IfcSIUnitName KELVIN = new("KELVIN");
        public static readonly IfcSIUnitName LUMEN = new("LUMEN");
        public static readonly IfcSIUnitName LUX = new("LUX");
        /// <summary>
        /// METRE carries no prefix either: a millimetre is METRE with MILLI, a factor of 10^-3, so
        /// 2500 millimetres equal 2.5 metres.
        /// </summary>
        public static readonly IfcSIUnitName METRE = new("METRE");
        public static readonly IfcSIUnitName MOLE = new("MOLE");
        public static readonly IfcSIUnitName NEWTON = new("NEWTON");
        public static readonly IfcSIUnitName OHM = new("OHM");
        public static readonly IfcSIUnitName PASCAL = new("PASCAL");
        public static readonly IfcSIUnitName RADIAN = new("RADIAN");
        public static readonly IfcSIUnitName SECOND = new("SECOND");
        public static readonly IfcSIUnitName SIEMENS = new("SIEMENS");
        public static readonly IfcSIUnitName SIEVERT = new("SIEVERT");
        public static readonly IfcSIUnitName SQUARE_METRE = new("SQUARE_METRE");
        public static readonly IfcSIUnitName STERADIAN = new("STERADIAN");
        public static readonly IfcSIUnitName TESLA = new("TESLA");
        public static readonly IfcSIUnitName VOLT = new("VOLT");
        public static readonly IfcSIUnitName WATT = new("WATT");
        public static readonly IfcSIUnitName WEBER = new("WEBER");

        private IfcSIUnitName(string value) : base(value) { }
    }
}
