using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRoleEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcRoleEnum : ENUMERATION
    {
        public static readonly IfcRoleEnum SUPPLIER = new IfcRoleEnum("SUPPLIER");
        public static readonly IfcRoleEnum MANUFACTURER = new IfcRoleEnum("MANUFACTURER");
        public static readonly IfcRoleEnum CONTRACTOR = new IfcRoleEnum("CONTRACTOR");
        public static readonly IfcRoleEnum SUBCONTRACTOR = new IfcRoleEnum("SUBCONTRACTOR");
        public static readonly IfcRoleEnum ARCHITECT = new IfcRoleEnum("ARCHITECT");
        public static readonly IfcRoleEnum STRUCTURALENGINEER = new IfcRoleEnum("STRUCTURALENGINEER");
        public static readonly IfcRoleEnum COSTENGINEER = new IfcRoleEnum("COSTENGINEER");
        public static readonly IfcRoleEnum CLIENT = new IfcRoleEnum("CLIENT");
        public static readonly IfcRoleEnum BUILDINGOWNER = new IfcRoleEnum("BUILDINGOWNER");
        public static readonly IfcRoleEnum BUILDINGOPERATOR = new IfcRoleEnum("BUILDINGOPERATOR");
        public static readonly IfcRoleEnum MECHANICALENGINEER = new IfcRoleEnum("MECHANICALENGINEER");
        public static readonly IfcRoleEnum ELECTRICALENGINEER = new IfcRoleEnum("ELECTRICALENGINEER");
        public static readonly IfcRoleEnum PROJECTMANAGER = new IfcRoleEnum("PROJECTMANAGER");
        public static readonly IfcRoleEnum FACILITIESMANAGER = new IfcRoleEnum("FACILITIESMANAGER");
        public static readonly IfcRoleEnum CIVILENGINEER = new IfcRoleEnum("CIVILENGINEER");
        public static readonly IfcRoleEnum COMISSIONINGENGINEER = new IfcRoleEnum("COMISSIONINGENGINEER");
        public static readonly IfcRoleEnum ENGINEER = new IfcRoleEnum("ENGINEER");
        public static readonly IfcRoleEnum OWNER = new IfcRoleEnum("OWNER");
        public static readonly IfcRoleEnum CONSULTANT = new IfcRoleEnum("CONSULTANT");
        public static readonly IfcRoleEnum CONSTRUCTIONMANAGER = new IfcRoleEnum("CONSTRUCTIONMANAGER");
        public static readonly IfcRoleEnum FIELDCONSTRUCTIONMANAGER = new IfcRoleEnum("FIELDCONSTRUCTIONMANAGER");
        public static readonly IfcRoleEnum RESELLER = new IfcRoleEnum("RESELLER");
        public static readonly IfcRoleEnum USERDEFINED = new IfcRoleEnum("USERDEFINED");

        private IfcRoleEnum(string value) : base(value) { }
    }
}
