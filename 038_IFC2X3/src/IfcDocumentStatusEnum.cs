using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDocumentStatusEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDocumentStatusEnum : ENUMERATION
    {
        public static readonly IfcDocumentStatusEnum DRAFT = new IfcDocumentStatusEnum("DRAFT");
        public static readonly IfcDocumentStatusEnum FINALDRAFT = new IfcDocumentStatusEnum("FINALDRAFT");
        public static readonly IfcDocumentStatusEnum FINAL = new IfcDocumentStatusEnum("FINAL");
        public static readonly IfcDocumentStatusEnum REVISION = new IfcDocumentStatusEnum("REVISION");
        public static readonly IfcDocumentStatusEnum NOTDEFINED = new IfcDocumentStatusEnum("NOTDEFINED");

        private IfcDocumentStatusEnum(string value) : base(value) { }
    }
}
