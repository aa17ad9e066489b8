using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSequenceEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcSequenceEnum : ENUMERATION
    {
        public static readonly IfcSequenceEnum START_START = new("START_START");
        public static readonly IfcSequenceEnum START_FINISH = new("START_FINISH");
        public static readonly IfcSequenceEnum FINISH_START = new("FINISH_START");
        public static readonly IfcSequenceEnum FINISH_FINISH = new("FINISH_FINISH");
        public static readonly IfcSequenceEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSequenceEnum(string value) : base(value) { }
    }
}
