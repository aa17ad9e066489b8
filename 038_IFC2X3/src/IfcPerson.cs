/*
 * Holds a person's identity, names, titles, roles and addresses, and writes them as one STEP Part
 * 21 entity instance: the upper-cased class name, then the eight explicit attributes in field
 * order inside parentheses. Each single-valued attribute is written as $ when null, as * when
 * flagged derived, and otherwise by its own WriteToP21. Each list is handed straight to its
 * WriteToP21. The inverse EngagedIn list lives only in memory and is never written.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPerson : P21Instance
    {
        [ImmediateAttribute]
        public IfcIdentifier Id;

        [ImmediateAttribute]
        public IfcLabel FamilyName;

        [ImmediateAttribute]
        public IfcLabel GivenName;

        [ImmediateAttribute]
        public List<IfcLabel> MiddleNames;

        [ImmediateAttribute]
        public List<IfcLabel> PrefixTitles;

        [ImmediateAttribute]
        public List<IfcLabel> SuffixTitles;

        [ImmediateAttribute]
        public List<IfcActorRole> Roles;

        [ImmediateAttribute]
        public List<IfcAddress> Addresses;

        /// <summary>
        /// This is an inverse attribute, so WriteToP21 skips it and it takes no slot in the written
        /// record.
        /// </summary>
        [InverseAttribute]
        public List<IfcPersonAndOrganization> EngagedIn;

        public IfcPerson() { }

        /// <summary>
        /// Sets only Id, through IfcIdentifier's explicit conversion from string; every other field
        /// keeps its default null.
        /// </summary>
        public IfcPerson(string identerfier)
        {
            Id = (IfcIdentifier)identerfier;
        }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // Part 21 identifies values by position, so the write order below must match the
            // attribute order. For example, with Id null and FamilyName derived, the output starts
            // IFCPERSON($,*,
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Id == null)
                p21File.Write("$");
            else if (Id.IsDerived)
                p21File.Write("*");
            else
                Id.WriteToP21(p21File);
            p21File.Write(",");
            if (FamilyName == null)
                p21File.Write("$");
            else if (FamilyName.IsDerived)
                p21File.Write("*");
            else
                FamilyName.WriteToP21(p21File);
            p21File.Write(",");
            if (GivenName == null)
                p21File.Write("$");
            else if (GivenName.IsDerived)
                p21File.Write("*");
            else
                GivenName.WriteToP21(p21File);
            p21File.Write(",");
            MiddleNames.WriteToP21(p21File);
            p21File.Write(",");
            PrefixTitles.WriteToP21(p21File);
            p21File.Write(",");
            SuffixTitles.WriteToP21(p21File);
            p21File.Write(",");
            Roles.WriteToP21(p21File);
            p21File.Write(",");
            Addresses.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
