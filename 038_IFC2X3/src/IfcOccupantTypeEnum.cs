/*
 * Defines the nine occupant roles as shared read-only instances; the private constructor stops
 * other code from adding values, so an instance's identity is its meaning.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcOccupantTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcOccupantTypeEnum : ENUMERATION
    {
        /// <summary>
        /// The string given to each instance is the output text, so it must stay equal to the field
        /// name when values are added or renamed.
        /// </summary>
        public static readonly IfcOccupantTypeEnum ASSIGNEE = new("ASSIGNEE");
        public static readonly IfcOccupantTypeEnum ASSIGNOR = new("ASSIGNOR");
        public static readonly IfcOccupantTypeEnum LESSEE = new("LESSEE");
        public static readonly IfcOccupantTypeEnum LESSOR = new("LESSOR");
        public static readonly IfcOccupantTypeEnum LETTINGAGENT = new("LETTINGAGENT");
        public static readonly IfcOccupantTypeEnum OWNER = new("OWNER");
        public static readonly IfcOccupantTypeEnum TENANT = new("TENANT");
        public static readonly IfcOccupantTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcOccupantTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcOccupantTypeEnum(string value) : base(value) { }
    }
}
