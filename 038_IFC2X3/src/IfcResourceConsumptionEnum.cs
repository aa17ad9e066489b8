/*
 * Holds eight consumption states as shared instances. The sealed class and private constructor
 * allow no values beyond these fields, and each field passes its identifier text to the base
 * unchanged.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcResourceConsumptionEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcResourceConsumptionEnum : ENUMERATION
    {
        /// <summary>
        /// The states come in two triples (consumed, partially consumed, not consumed; then
        /// occupied, partially occupied, not occupied), followed by the USERDEFINED and NOTDEFINED
        /// fallbacks.
        /// </summary>
        public static readonly IfcResourceConsumptionEnum CONSUMED = new("CONSUMED");
        public static readonly IfcResourceConsumptionEnum PARTIALLYCONSUMED = new("PARTIALLYCONSUMED");
        public static readonly IfcResourceConsumptionEnum NOTCONSUMED = new("NOTCONSUMED");
        public static readonly IfcResourceConsumptionEnum OCCUPIED = new("OCCUPIED");
        public static readonly IfcResourceConsumptionEnum PARTIALLYOCCUPIED = new("PARTIALLYOCCUPIED");
        public static readonly IfcResourceConsumptionEnum NOTOCCUPIED = new("NOTOCCUPIED");
        public static readonly IfcResourceConsumptionEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcResourceConsumptionEnum NOTDEFINED = new("NOTDEFINED");

        private IfcResourceConsumptionEnum(string value) : base(value) { }
    }
}
