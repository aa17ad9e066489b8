/*
 * Defines nine duct fitting kinds as shared singletons, each created once with its name and stored
 * in a static readonly field, so the references never change after type initialization.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDuctFittingTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcDuctFittingTypeEnum : ENUMERATION
    {
        public static readonly IfcDuctFittingTypeEnum BEND = new("BEND");
        public static readonly IfcDuctFittingTypeEnum CONNECTOR = new("CONNECTOR");
        public static readonly IfcDuctFittingTypeEnum ENTRY = new("ENTRY");
        public static readonly IfcDuctFittingTypeEnum EXIT = new("EXIT");
        public static readonly IfcDuctFittingTypeEnum JUNCTION = new("JUNCTION");
        public static readonly IfcDuctFittingTypeEnum OBSTRUCTION = new("OBSTRUCTION");
        public static readonly IfcDuctFittingTypeEnum TRANSITION = new("TRANSITION");
        public static readonly IfcDuctFittingTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDuctFittingTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so values are obtained only through the fields above and the list of nine stays
        /// closed.
        /// </summary>
        private IfcDuctFittingTypeEnum(string value) : base(value) { }
    }
}
