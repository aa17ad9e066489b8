/*
 * Writes a relationship that groups constraints under a logical aggregator as a five-attribute
 * Part 21 entity. Name and Description are written by value and the relating constraint as a "#"
 * reference. The related constraints go through the list writer and the aggregator through its own
 * writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConstraintAggregationRelationship : P21Instance
{

            [ImmediateAttribute]
        public IfcLabel  Name; // is Immediate

            [ImmediateAttribute]
        public IfcText  Description; // is Immediate

            [ImmediateAttribute]
        public IfcConstraint  RelatingConstraint; // is Immediate

            [ImmediateAttribute]
        public List<IfcConstraint > RelatedConstraints;// is Immediate

            [ImmediateAttribute]
        public IfcLogicalOperatorEnum  LogicalAggregator; // is Immediate


    #region INSTANCE CODE
    public IfcConstraintAggregationRelationship () {}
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
            // RelatingConstraint is written as "#" plus its EIN rather than inline, so an
            // IfcConstraint or any subclass appears here only by its instance number.
            if (this.RelatingConstraint is null)
                p21File.Write("$");
            else if (this.RelatingConstraint.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.RelatingConstraint.EIN}");
            p21File.Write(",");
            // Unlike the other slots, the list is handed to its writer with no $ or * test here.
            // Whatever the list writer prints fills the fourth slot.
            this.RelatedConstraints.WriteToP21(p21File);
            p21File.Write(",");
            if (this.LogicalAggregator is null)
                p21File.Write("$");
            else if (this.LogicalAggregator.IsDerived)
                p21File.Write("*");
            else
            this.LogicalAggregator.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
