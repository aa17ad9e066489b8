using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDocumentStatusEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcDocumentStatusEnum : ENUMERATION
    {
        public static readonly IfcDocumentStatusEnum DRAFT = new("DRAFT");
        public static readonly IfcDocumentStatusEnum FINALDRAFT = new("FINALDRAFT");
        public static readonly IfcDocumentStatusEnum FINAL = new("FINAL");
        public static readonly IfcDocumentStatusEnum REVISION = new("REVISION");
        public static readonly IfcDocumentStatusEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDocumentStatusEnum(string value) : base(value) { }
    }
}
