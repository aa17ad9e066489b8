using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSIUnitName: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcSIUnitName : ENUMERATION
    {
        public static readonly IfcSIUnitName AMPERE = new IfcSIUnitName("AMPERE");
        public static readonly IfcSIUnitName BECQUEREL = new IfcSIUnitName("BECQUEREL");
        public static readonly IfcSIUnitName CANDELA = new IfcSIUnitName("CANDELA");
        public static readonly IfcSIUnitName COULOMB = new IfcSIUnitName("COULOMB");
        public static readonly IfcSIUnitName CUBIC_METRE = new IfcSIUnitName("CUBIC_METRE");
        public static readonly IfcSIUnitName DEGREE_CELSIUS = new IfcSIUnitName("DEGREE_CELSIUS");
        public static readonly IfcSIUnitName FARAD = new IfcSIUnitName("FARAD");
        public static readonly IfcSIUnitName GRAM = new IfcSIUnitName("GRAM");
        public static readonly IfcSIUnitName GRAY = new IfcSIUnitName("GRAY");
        public static readonly IfcSIUnitName HENRY = new IfcSIUnitName("HENRY");
        public static readonly IfcSIUnitName HERTZ = new IfcSIUnitName("HERTZ");
        public static readonly IfcSIUnitName JOULE = new IfcSIUnitName("JOULE");
        public static readonly IfcSIUnitName KELVIN = new IfcSIUnitName("KELVIN");
        public static readonly IfcSIUnitName LUMEN = new IfcSIUnitName("LUMEN");
        public static readonly IfcSIUnitName LUX = new IfcSIUnitName("LUX");
        public static readonly IfcSIUnitName METRE = new IfcSIUnitName("METRE");
        public static readonly IfcSIUnitName MOLE = new IfcSIUnitName("MOLE");
        public static readonly IfcSIUnitName NEWTON = new IfcSIUnitName("NEWTON");
        public static readonly IfcSIUnitName OHM = new IfcSIUnitName("OHM");
        public static readonly IfcSIUnitName PASCAL = new IfcSIUnitName("PASCAL");
        public static readonly IfcSIUnitName RADIAN = new IfcSIUnitName("RADIAN");
        public static readonly IfcSIUnitName SECOND = new IfcSIUnitName("SECOND");
        public static readonly IfcSIUnitName SIEMENS = new IfcSIUnitName("SIEMENS");
        public static readonly IfcSIUnitName SIEVERT = new IfcSIUnitName("SIEVERT");
        public static readonly IfcSIUnitName SQUARE_METRE = new IfcSIUnitName("SQUARE_METRE");
        public static readonly IfcSIUnitName STERADIAN = new IfcSIUnitName("STERADIAN");
        public static readonly IfcSIUnitName TESLA = new IfcSIUnitName("TESLA");
        public static readonly IfcSIUnitName VOLT = new IfcSIUnitName("VOLT");
        public static readonly IfcSIUnitName WATT = new IfcSIUnitName("WATT");
        public static readonly IfcSIUnitName WEBER = new IfcSIUnitName("WEBER");

        private IfcSIUnitName(string value) : base(value) { }
    }
}
