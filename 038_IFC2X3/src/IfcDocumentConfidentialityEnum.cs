using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDocumentConfidentialityEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcDocumentConfidentialityEnum : ENUMERATION
    {
        public static readonly IfcDocumentConfidentialityEnum PUBLIC = new("PUBLIC");
        public static readonly IfcDocumentConfidentialityEnum RESTRICTED = new("RESTRICTED");
        public static readonly IfcDocumentConfidentialityEnum CONFIDENTIAL = new("CONFIDENTIAL");
        public static readonly IfcDocumentConfidentialityEnum PERSONAL = new("PERSONAL");
        public static readonly IfcDocumentConfidentialityEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDocumentConfidentialityEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDocumentConfidentialityEnum(string value) : base(value) { }
    }
}
