/*
 * Provides eleven evaporative cooler kinds as static readonly instances, split into direct and
 * indirect designs plus one direct-indirect combination, each built once with its full name passed
 * to the ENUMERATION base. The private constructor and sealed class keep the listed fields as the
 * complete set.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEvaporativeCoolerTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcEvaporativeCoolerTypeEnum : ENUMERATION
    {
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER = new("DIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER = new("DIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER");
        /// <summary>
        /// The text matches the field letter for letter with no separators, so a long name such as
        /// this one must be copied exactly; a dropped letter would change the written token.
        /// </summary>
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER = new("DIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER = new("DIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVEAIRWASHER = new("DIRECTEVAPORATIVEAIRWASHER");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTEVAPORATIVEPACKAGEAIRCOOLER = new("INDIRECTEVAPORATIVEPACKAGEAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTEVAPORATIVEWETCOIL = new("INDIRECTEVAPORATIVEWETCOIL");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER = new("INDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTDIRECTCOMBINATION = new("INDIRECTDIRECTCOMBINATION");
        public static readonly IfcEvaporativeCoolerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcEvaporativeCoolerTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so other code cannot add kinds.
        /// </summary>
        private IfcEvaporativeCoolerTypeEnum(string value) : base(value) { }
    }
}
