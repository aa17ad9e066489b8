/*
 * Holds twenty-three project roles as static singletons, created when the type is first
 * initialized. The constructor is private and the class sealed, so only these instances exist and
 * roles can be compared by reference. USERDEFINED is the open-ended member, but there is no
 * NOTDEFINED, so the set has no separate value for an unset role.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRoleEnum: each value is one shared instance, written as .VALUE. and read back
    /// by that name.
    /// </summary>
    public sealed class IfcRoleEnum : ENUMERATION
    {
        public static readonly IfcRoleEnum SUPPLIER = new("SUPPLIER");
        public static readonly IfcRoleEnum MANUFACTURER = new("MANUFACTURER");
        public static readonly IfcRoleEnum CONTRACTOR = new("CONTRACTOR");
        public static readonly IfcRoleEnum SUBCONTRACTOR = new("SUBCONTRACTOR");
        public static readonly IfcRoleEnum ARCHITECT = new("ARCHITECT");
        public static readonly IfcRoleEnum STRUCTURALENGINEER = new("STRUCTURALENGINEER");
        public static readonly IfcRoleEnum COSTENGINEER = new("COSTENGINEER");
        public static readonly IfcRoleEnum CLIENT = new("CLIENT");
        public static readonly IfcRoleEnum BUILDINGOWNER = new("BUILDINGOWNER");
        public static readonly IfcRoleEnum BUILDINGOPERATOR = new("BUILDINGOPERATOR");
        public static readonly IfcRoleEnum MECHANICALENGINEER = new("MECHANICALENGINEER");
        public static readonly IfcRoleEnum ELECTRICALENGINEER = new("ELECTRICALENGINEER");
        public static readonly IfcRoleEnum PROJECTMANAGER = new("PROJECTMANAGER");
        public static readonly IfcRoleEnum FACILITIESMANAGER = new("FACILITIESMANAGER");
        public static readonly IfcRoleEnum CIVILENGINEER = new("CIVILENGINEER");
        public static readonly IfcRoleEnum COMISSIONINGENGINEER = new("COMISSIONINGENGINEER");
        public static readonly IfcRoleEnum ENGINEER = new("ENGINEER");
        public static readonly IfcRoleEnum OWNER = new("OWNER");
        public static readonly IfcRoleEnum CONSULTANT = new("CONSULTANT");
        public static readonly IfcRoleEnum CONSTRUCTIONMANAGER = new("CONSTRUCTIONMANAGER");
        public static readonly IfcRoleEnum FIELDCONSTRUCTIONMANAGER = new("FIELDCONSTRUCTIONMANAGER");
        public static readonly IfcRoleEnum RESELLER = new("RESELLER");
        /// <summary>
        /// USERDEFINED is the only catch-all, the member left for a role outside the twenty-two
        /// named ones.
        /// </summary>
        public static readonly IfcRoleEnum USERDEFINED = new("USERDEFINED");

        /// <summary>
        /// Private, so the static fields above are the only instances; adding a role means adding a
        /// field in this class, since no other code can call this constructor.
        /// </summary>
        private IfcRoleEnum(string value) : base(value) { }
    }
}
