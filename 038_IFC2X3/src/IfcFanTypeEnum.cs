/*
 * Defines nine fan kinds, four centrifugal and three axial designs plus USERDEFINED and
 * NOTDEFINED, as static readonly singletons that each carry their name for the ENUMERATION base.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFanTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcFanTypeEnum : ENUMERATION
    {
        public static readonly IfcFanTypeEnum CENTRIFUGALFORWARDCURVED = new("CENTRIFUGALFORWARDCURVED");
        public static readonly IfcFanTypeEnum CENTRIFUGALRADIAL = new("CENTRIFUGALRADIAL");
        public static readonly IfcFanTypeEnum CENTRIFUGALBACKWARDINCLINEDCURVED = new("CENTRIFUGALBACKWARDINCLINEDCURVED");
        public static readonly IfcFanTypeEnum CENTRIFUGALAIRFOIL = new("CENTRIFUGALAIRFOIL");
        public static readonly IfcFanTypeEnum TUBEAXIAL = new("TUBEAXIAL");
        public static readonly IfcFanTypeEnum VANEAXIAL = new("VANEAXIAL");
        public static readonly IfcFanTypeEnum PROPELLORAXIAL = new("PROPELLORAXIAL");
        public static readonly IfcFanTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcFanTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so the nine fields are the only values; a new fan kind needs a new field here
        /// whose text equals its name.
        /// </summary>
        private IfcFanTypeEnum(string value) : base(value) { }
    }
}
