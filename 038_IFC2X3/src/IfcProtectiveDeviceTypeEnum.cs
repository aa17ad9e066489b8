/*
 * Lists eight protective-device kinds, each created once when the type is initialized and passed
 * to the base as its own name. The private constructor keeps the set closed, so these fields are
 * the only values a caller can hold.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProtectiveDeviceTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcProtectiveDeviceTypeEnum : ENUMERATION
    {
        public static readonly IfcProtectiveDeviceTypeEnum FUSEDISCONNECTOR = new("FUSEDISCONNECTOR");
        public static readonly IfcProtectiveDeviceTypeEnum CIRCUITBREAKER = new("CIRCUITBREAKER");
        public static readonly IfcProtectiveDeviceTypeEnum EARTHFAILUREDEVICE = new("EARTHFAILUREDEVICE");
        public static readonly IfcProtectiveDeviceTypeEnum RESIDUALCURRENTCIRCUITBREAKER = new("RESIDUALCURRENTCIRCUITBREAKER");
        public static readonly IfcProtectiveDeviceTypeEnum RESIDUALCURRENTSWITCH = new("RESIDUALCURRENTSWITCH");
        public static readonly IfcProtectiveDeviceTypeEnum VARISTOR = new("VARISTOR");
        /// <summary>
        /// USERDEFINED and NOTDEFINED close the list: one covers a device kind outside the six
        /// named ones, and the other marks a kind left unset.
        /// </summary>
        public static readonly IfcProtectiveDeviceTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcProtectiveDeviceTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcProtectiveDeviceTypeEnum(string value) : base(value) { }
    }
}
