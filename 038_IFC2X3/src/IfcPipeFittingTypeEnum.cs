/*
 * Lists the nine pipe fitting kinds as shared instances of a sealed ENUMERATION subclass, letting
 * code compare values by reference instead of by string.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPipeFittingTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcPipeFittingTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Each literal is the text written for that value.
        /// </summary>
        public static readonly IfcPipeFittingTypeEnum BEND = new("BEND");
        public static readonly IfcPipeFittingTypeEnum CONNECTOR = new("CONNECTOR");
        public static readonly IfcPipeFittingTypeEnum ENTRY = new("ENTRY");
        public static readonly IfcPipeFittingTypeEnum EXIT = new("EXIT");
        public static readonly IfcPipeFittingTypeEnum JUNCTION = new("JUNCTION");
        public static readonly IfcPipeFittingTypeEnum OBSTRUCTION = new("OBSTRUCTION");
        public static readonly IfcPipeFittingTypeEnum TRANSITION = new("TRANSITION");
        public static readonly IfcPipeFittingTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcPipeFittingTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private constructor: new kinds can only be added as further static fields here, each
        /// with text matching its name.
        /// </summary>
        private IfcPipeFittingTypeEnum(string value) : base(value) { }
    }
}
