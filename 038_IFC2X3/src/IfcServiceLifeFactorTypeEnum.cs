/*
 * Fixes the nine service-life factor kinds as shared instances of a sealed class with a private
 * constructor, so outside code can only pick one of the fields below and cannot create another.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcServiceLifeFactorTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcServiceLifeFactorTypeEnum : ENUMERATION
    {
        /// <summary>
        /// The letter prefix and underscore are part of the token, so A_QUALITYOFCOMPONENTS is
        /// written as .A_QUALITYOFCOMPONENTS.; the fields run from A to G in the order of their
        /// letters.
        /// </summary>
        public static readonly IfcServiceLifeFactorTypeEnum A_QUALITYOFCOMPONENTS = new("A_QUALITYOFCOMPONENTS");
        public static readonly IfcServiceLifeFactorTypeEnum B_DESIGNLEVEL = new("B_DESIGNLEVEL");
        public static readonly IfcServiceLifeFactorTypeEnum C_WORKEXECUTIONLEVEL = new("C_WORKEXECUTIONLEVEL");
        public static readonly IfcServiceLifeFactorTypeEnum D_INDOORENVIRONMENT = new("D_INDOORENVIRONMENT");
        public static readonly IfcServiceLifeFactorTypeEnum E_OUTDOORENVIRONMENT = new("E_OUTDOORENVIRONMENT");
        public static readonly IfcServiceLifeFactorTypeEnum F_INUSECONDITIONS = new("F_INUSECONDITIONS");
        public static readonly IfcServiceLifeFactorTypeEnum G_MAINTENANCELEVEL = new("G_MAINTENANCELEVEL");
        public static readonly IfcServiceLifeFactorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcServiceLifeFactorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcServiceLifeFactorTypeEnum(string value) : base(value) { }
    }
}
