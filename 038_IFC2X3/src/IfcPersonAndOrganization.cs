/*
 * Links one person to one organization, plus optional roles, and writes the link as a Part 21
 * instance whose first two values point to other instances rather than holding them inline.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPersonAndOrganization : P21Instance
    {
        [ImmediateAttribute]
        public IfcPerson ThePerson;

        [ImmediateAttribute]
        public IfcOrganization TheOrganization;

        [ImmediateAttribute]
        public List<IfcActorRole> Roles;

        public IfcPersonAndOrganization() { }

        public IfcPersonAndOrganization(IfcPerson person, IfcOrganization organization)
        {
            ThePerson = person;
            TheOrganization = organization;
        }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // An entity-valued attribute is written as a reference, # followed by the target's
            // EIN, so the target has to appear as its own instance in the file. For an EIN of 12
            // this writes #12.
            if (ThePerson == null)
                p21File.Write("$");
            else if (ThePerson.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + ThePerson.EIN);
            p21File.Write(",");
            if (TheOrganization == null)
                p21File.Write("$");
            else if (TheOrganization.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + TheOrganization.EIN);
            p21File.Write(",");
            Roles.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
