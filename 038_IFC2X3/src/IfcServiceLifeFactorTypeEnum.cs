using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcServiceLifeFactorTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcServiceLifeFactorTypeEnum : ENUMERATION
    {
        public static readonly IfcServiceLifeFactorTypeEnum A_QUALITYOFCOMPONENTS = new IfcServiceLifeFactorTypeEnum("A_QUALITYOFCOMPONENTS");
        public static readonly IfcServiceLifeFactorTypeEnum B_DESIGNLEVEL = new IfcServiceLifeFactorTypeEnum("B_DESIGNLEVEL");
        public static readonly IfcServiceLifeFactorTypeEnum C_WORKEXECUTIONLEVEL = new IfcServiceLifeFactorTypeEnum("C_WORKEXECUTIONLEVEL");
        public static readonly IfcServiceLifeFactorTypeEnum D_INDOORENVIRONMENT = new IfcServiceLifeFactorTypeEnum("D_INDOORENVIRONMENT");
        public static readonly IfcServiceLifeFactorTypeEnum E_OUTDOORENVIRONMENT = new IfcServiceLifeFactorTypeEnum("E_OUTDOORENVIRONMENT");
        public static readonly IfcServiceLifeFactorTypeEnum F_INUSECONDITIONS = new IfcServiceLifeFactorTypeEnum("F_INUSECONDITIONS");
        public static readonly IfcServiceLifeFactorTypeEnum G_MAINTENANCELEVEL = new IfcServiceLifeFactorTypeEnum("G_MAINTENANCELEVEL");
        public static readonly IfcServiceLifeFactorTypeEnum USERDEFINED = new IfcServiceLifeFactorTypeEnum("USERDEFINED");
        public static readonly IfcServiceLifeFactorTypeEnum NOTDEFINED = new IfcServiceLifeFactorTypeEnum("NOTDEFINED");

        private IfcServiceLifeFactorTypeEnum(string value) : base(value) { }
    }
}
