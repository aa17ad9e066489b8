/*
 * Keeps seven fire suppression terminal kinds as fixed shared instances, each handing ENUMERATION
 * the exact upper-case text it carries in a file, so code picks a kind by field and gets its text
 * with it.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFireSuppressionTerminalTypeEnum: each value is one shared instance, written
    /// as .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcFireSuppressionTerminalTypeEnum : ENUMERATION
    {
        /// <summary>
        /// The string literal, not the field name, is what files carry, so renaming a field leaves
        /// files unchanged while editing a literal changes them.
        /// </summary>
        public static readonly IfcFireSuppressionTerminalTypeEnum BREECHINGINLET = new("BREECHINGINLET");
        public static readonly IfcFireSuppressionTerminalTypeEnum FIREHYDRANT = new("FIREHYDRANT");
        public static readonly IfcFireSuppressionTerminalTypeEnum HOSEREEL = new("HOSEREEL");
        public static readonly IfcFireSuppressionTerminalTypeEnum SPRINKLER = new("SPRINKLER");
        public static readonly IfcFireSuppressionTerminalTypeEnum SPRINKLERDEFLECTOR = new("SPRINKLERDEFLECTOR");
        public static readonly IfcFireSuppressionTerminalTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcFireSuppressionTerminalTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcFireSuppressionTerminalTypeEnum(string value) : base(value) { }
    }
}
