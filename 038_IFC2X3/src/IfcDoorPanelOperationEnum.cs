/*
 * Holds eight door panel operation values as static readonly singletons, each passing its own name
 * to the ENUMERATION base; the private constructor and sealed class keep the set closed to the
 * listed fields.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorPanelOperationEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcDoorPanelOperationEnum : ENUMERATION
    {
        public static readonly IfcDoorPanelOperationEnum SWINGING = new("SWINGING");
        /// <summary>
        /// The underscore is kept in the text, so this value carries "DOUBLE_ACTING" exactly as the
        /// field is named.
        /// </summary>
        public static readonly IfcDoorPanelOperationEnum DOUBLE_ACTING = new("DOUBLE_ACTING");
        public static readonly IfcDoorPanelOperationEnum SLIDING = new("SLIDING");
        public static readonly IfcDoorPanelOperationEnum FOLDING = new("FOLDING");
        public static readonly IfcDoorPanelOperationEnum REVOLVING = new("REVOLVING");
        public static readonly IfcDoorPanelOperationEnum ROLLINGUP = new("ROLLINGUP");
        public static readonly IfcDoorPanelOperationEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDoorPanelOperationEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDoorPanelOperationEnum(string value) : base(value) { }
    }
}
