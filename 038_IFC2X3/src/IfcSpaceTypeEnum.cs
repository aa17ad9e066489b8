using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSpaceTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcSpaceTypeEnum : ENUMERATION
    {
        public static readonly IfcSpaceTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcSpaceTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSpaceTypeEnum(string value) : base(value) { }
    }
}
