using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBenchmarkEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcBenchmarkEnum : ENUMERATION
    {
        public static readonly IfcBenchmarkEnum GREATERTHAN = new IfcBenchmarkEnum("GREATERTHAN");
        public static readonly IfcBenchmarkEnum GREATERTHANOREQUALTO = new IfcBenchmarkEnum("GREATERTHANOREQUALTO");
        public static readonly IfcBenchmarkEnum LESSTHAN = new IfcBenchmarkEnum("LESSTHAN");
        public static readonly IfcBenchmarkEnum LESSTHANOREQUALTO = new IfcBenchmarkEnum("LESSTHANOREQUALTO");
        public static readonly IfcBenchmarkEnum EQUALTO = new IfcBenchmarkEnum("EQUALTO");
        public static readonly IfcBenchmarkEnum NOTEQUALTO = new IfcBenchmarkEnum("NOTEQUALTO");

        private IfcBenchmarkEnum(string value) : base(value) { }
    }
}
