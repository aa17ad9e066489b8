using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLoadGroupTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcLoadGroupTypeEnum : ENUMERATION
    {
        public static readonly IfcLoadGroupTypeEnum LOAD_GROUP = new("LOAD_GROUP");
        public static readonly IfcLoadGroupTypeEnum LOAD_CASE = new("LOAD_CASE");
        public static readonly IfcLoadGroupTypeEnum LOAD_COMBINATION_GROUP = new("LOAD_COMBINATION_GROUP");
        public static readonly IfcLoadGroupTypeEnum LOAD_COMBINATION = new("LOAD_COMBINATION");
        public static readonly IfcLoadGroupTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcLoadGroupTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcLoadGroupTypeEnum(string value) : base(value) { }
    }
}
