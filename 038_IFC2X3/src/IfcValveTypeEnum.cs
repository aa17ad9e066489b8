/*
 * Defines the twenty-three valve kinds of IfcValveTypeEnum as static fields, from AIRRELEASE
 * through STOPCOCK plus USERDEFINED and NOTDEFINED. The sealed class and private constructor leave
 * these fields as the only instances.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcValveTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcValveTypeEnum : ENUMERATION
    {
        /// <summary>
        /// The constructor receives only the name string. Field order therefore carries nothing to
        /// the base, and AIRRELEASE is known there only by its text.
        /// </summary>
        public static readonly IfcValveTypeEnum AIRRELEASE = new("AIRRELEASE");
        public static readonly IfcValveTypeEnum ANTIVACUUM = new("ANTIVACUUM");
        public static readonly IfcValveTypeEnum CHANGEOVER = new("CHANGEOVER");
        public static readonly IfcValveTypeEnum CHECK = new("CHECK");
        public static readonly IfcValveTypeEnum COMMISSIONING = new("COMMISSIONING");
        public static readonly IfcValveTypeEnum DIVERTING = new("DIVERTING");
        public static readonly IfcValveTypeEnum DRAWOFFCOCK = new("DRAWOFFCOCK");
        /// <summary>
        /// DOUBLECHECK follows DRAWOFFCOCK rather than sitting in alphabetical order. Since no
        /// index is passed, this order does not affect the value.
        /// </summary>
        public static readonly IfcValveTypeEnum DOUBLECHECK = new("DOUBLECHECK");
        public static readonly IfcValveTypeEnum DOUBLEREGULATING = new("DOUBLEREGULATING");
        public static readonly IfcValveTypeEnum FAUCET = new("FAUCET");
        public static readonly IfcValveTypeEnum FLUSHING = new("FLUSHING");
        public static readonly IfcValveTypeEnum GASCOCK = new("GASCOCK");
        public static readonly IfcValveTypeEnum GASTAP = new("GASTAP");
        public static readonly IfcValveTypeEnum ISOLATING = new("ISOLATING");
        public static readonly IfcValveTypeEnum MIXING = new("MIXING");
        public static readonly IfcValveTypeEnum PRESSUREREDUCING = new("PRESSUREREDUCING");
        public static readonly IfcValveTypeEnum PRESSURERELIEF = new("PRESSURERELIEF");
        public static readonly IfcValveTypeEnum REGULATING = new("REGULATING");
        public static readonly IfcValveTypeEnum SAFETYCUTOFF = new("SAFETYCUTOFF");
        public static readonly IfcValveTypeEnum STEAMTRAP = new("STEAMTRAP");
        public static readonly IfcValveTypeEnum STOPCOCK = new("STOPCOCK");
        /// <summary>
        /// USERDEFINED and NOTDEFINED are ordinary entries built the same way as the valve kinds,
        /// with no special handling in this class.
        /// </summary>
        public static readonly IfcValveTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcValveTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// It is reached only from the initializers above, which run once before any field is first
        /// read.
        /// </summary>
        private IfcValveTypeEnum(string value) : base(value) { }
    }
}
