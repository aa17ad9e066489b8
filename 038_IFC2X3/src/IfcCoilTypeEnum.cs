/*
 * Fixes the set of coil kinds a model can name as eight static readonly fields, each built once
 * when the class is first used, with USERDEFINED and NOTDEFINED beside the six specific kinds.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCoilTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcCoilTypeEnum : ENUMERATION
    {
        public static readonly IfcCoilTypeEnum DXCOOLINGCOIL = new("DXCOOLINGCOIL");
        public static readonly IfcCoilTypeEnum WATERCOOLINGCOIL = new("WATERCOOLINGCOIL");
        public static readonly IfcCoilTypeEnum STEAMHEATINGCOIL = new("STEAMHEATINGCOIL");
        public static readonly IfcCoilTypeEnum WATERHEATINGCOIL = new("WATERHEATINGCOIL");
        public static readonly IfcCoilTypeEnum ELECTRICHEATINGCOIL = new("ELECTRICHEATINGCOIL");
        public static readonly IfcCoilTypeEnum GASHEATINGCOIL = new("GASHEATINGCOIL");
        public static readonly IfcCoilTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCoilTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so no code outside this class can add a further value; each string handed to
        /// ENUMERATION here matches its field's name.
        /// </summary>
        private IfcCoilTypeEnum(string value) : base(value) { }
    }
}
