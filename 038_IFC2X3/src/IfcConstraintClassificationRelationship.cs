/*
 * Writes a link between one constraint and a list of classification selects as a two-attribute
 * Part 21 entity: a "#" reference to the constraint, then the list as the list writer renders it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConstraintClassificationRelationship : P21Instance
{

            [ImmediateAttribute]
        public IfcConstraint  ClassifiedConstraint; // is Immediate

            [ImmediateAttribute]
        public List<IfcClassificationNotationSelect > RelatedClassifications;// is Immediate


    #region INSTANCE CODE
    public IfcConstraintClassificationRelationship () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.ClassifiedConstraint is null)
                p21File.Write("$");
            else if (this.ClassifiedConstraint.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.ClassifiedConstraint.EIN}");
            p21File.Write(",");
            // No $ or * test precedes the list, so the second slot is whatever its writer emits
            // for RelatedClassifications.
            this.RelatedClassifications.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
