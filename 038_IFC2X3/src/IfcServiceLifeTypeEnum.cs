using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcServiceLifeTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcServiceLifeTypeEnum : ENUMERATION
    {
        public static readonly IfcServiceLifeTypeEnum ACTUALSERVICELIFE = new("ACTUALSERVICELIFE");
        public static readonly IfcServiceLifeTypeEnum EXPECTEDSERVICELIFE = new("EXPECTEDSERVICELIFE");
        public static readonly IfcServiceLifeTypeEnum OPTIMISTICREFERENCESERVICELIFE = new("OPTIMISTICREFERENCESERVICELIFE");
        public static readonly IfcServiceLifeTypeEnum PESSIMISTICREFERENCESERVICELIFE = new("PESSIMISTICREFERENCESERVICELIFE");
        public static readonly IfcServiceLifeTypeEnum REFERENCESERVICELIFE = new("REFERENCESERVICELIFE");

        private IfcServiceLifeTypeEnum(string value) : base(value) { }
    }
}
