using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBenchmarkEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcBenchmarkEnum : ENUMERATION
    {
        public static readonly IfcBenchmarkEnum GREATERTHAN = new("GREATERTHAN");
        public static readonly IfcBenchmarkEnum GREATERTHANOREQUALTO = new("GREATERTHANOREQUALTO");
        public static readonly IfcBenchmarkEnum LESSTHAN = new("LESSTHAN");
        public static readonly IfcBenchmarkEnum LESSTHANOREQUALTO = new("LESSTHANOREQUALTO");
        public static readonly IfcBenchmarkEnum EQUALTO = new("EQUALTO");
        public static readonly IfcBenchmarkEnum NOTEQUALTO = new("NOTEQUALTO");

        private IfcBenchmarkEnum(string value) : base(value) { }
    }
}
