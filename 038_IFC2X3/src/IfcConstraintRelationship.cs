/*
 * Writes a relationship from one relating constraint to a list of related constraints as a
 * four-attribute Part 21 entity. Name and Description use their own writers and the relating
 * constraint becomes a "#" reference. The related list goes to the list writer without a $ or *
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConstraintRelationship : P21Instance
{

            [ImmediateAttribute]
        public IfcLabel  Name; // is Immediate

            [ImmediateAttribute]
        public IfcText  Description; // is Immediate

            [ImmediateAttribute]
        public IfcConstraint  RelatingConstraint; // is Immediate

            [ImmediateAttribute]
        public List<IfcConstraint > RelatedConstraints;// is Immediate


    #region INSTANCE CODE
    public IfcConstraintRelationship () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Name is null)
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else
            this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description is null)
                p21File.Write("$");
            else if (this.Description.IsDerived)
                p21File.Write("*");
            else
            this.Description.WriteToP21(p21File);
            p21File.Write(",");
            // RelatingConstraint is an entity, so only "#" plus its EIN is written. For example,
            // an EIN of 12 with Name and Description unset starts the record as
            // IFCCONSTRAINTRELATIONSHIP($,$,#12, and the relating constraint's own record is
            // written separately.
            if (this.RelatingConstraint is null)
                p21File.Write("$");
            else if (this.RelatingConstraint.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.RelatingConstraint.EIN}");
            p21File.Write(",");
            // The related list is written without a null check. The list writer writes a null list
            // as "$".
            this.RelatedConstraints.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
