/*
 * Holds a constraint's descriptive data and writes it as a seven-attribute Part 21 entity. The
 * seven immediate fields are written in declaration order. The six inverse lists add no slots to
 * the output: WriteToP21 never reads them, and Part 21 stores a relation only on the side that
 * refers to it. The metric and objective subclasses write these seven slots themselves before
 * their own, because this writer closes the parenthesis.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConstraint : P21Instance
{

            [ImmediateAttribute]
        public IfcLabel  Name; // is Immediate

            [ImmediateAttribute]
        public IfcText  Description; // is Immediate

            [ImmediateAttribute]
        public IfcConstraintEnum  ConstraintGrade; // is Immediate

            [ImmediateAttribute]
        public IfcLabel  ConstraintSource; // is Immediate

            [ImmediateAttribute]
        public IfcActorSelect  CreatingActor; // is Immediate

            [ImmediateAttribute]
        public IfcDateTimeSelect  CreationTime; // is Immediate

            [ImmediateAttribute]
        public IfcLabel  UserDefinedGrade; // is Immediate

        /// <summary>
        /// The inverse lists hold relationship entities and take no position in the written record,
        /// so adding or removing entries leaves the output unchanged.
        /// </summary>
        [InverseAttribute]
        public List<IfcConstraintClassificationRelationship>  ClassifiedAs;

        [InverseAttribute]
        public List<IfcConstraintRelationship>  RelatesConstraints;

        [InverseAttribute]
        public List<IfcConstraintRelationship>  IsRelatedWith;

        [InverseAttribute]
        public List<IfcPropertyConstraintRelationship>  PropertiesForConstraint;

        [InverseAttribute]
        public List<IfcConstraintAggregationRelationship>  Aggregates;

        [InverseAttribute]
        public List<IfcConstraintAggregationRelationship>  IsAggregatedIn;

    #region INSTANCE CODE
    public IfcConstraint () {}
    #endregion

    #region WRITE METHODS
    /// <summary>
    /// Output starts with the runtime type name, so a subclass that did not override this method
    /// would print its own name followed by only these seven slots.
    /// </summary>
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
            if (this.ConstraintGrade is null)
                p21File.Write("$");
            else if (this.ConstraintGrade.IsDerived)
                p21File.Write("*");
            else
            this.ConstraintGrade.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ConstraintSource is null)
                p21File.Write("$");
            else if (this.ConstraintSource.IsDerived)
                p21File.Write("*");
            else
            this.ConstraintSource.WriteToP21(p21File);
            p21File.Write(",");
            // CreatingActor and CreationTime are select wrappers, so their tests read Value, while
            // the other five are tested directly. A constraint with only Name set writes
            // IFCCONSTRAINT(<name>,$,$,$,$,$,$).
            if (this.CreatingActor.Value is null)
                p21File.Write("$");
            else if (this.CreatingActor.Value.IsDerived)
                p21File.Write("*");
            else
            this.CreatingActor.WriteToP21(p21File);
            p21File.Write(",");
            if (this.CreationTime.Value is null)
                p21File.Write("$");
            else if (this.CreationTime.Value.IsDerived)
                p21File.Write("*");
            else
            this.CreationTime.WriteToP21(p21File);
            p21File.Write(",");
            if (this.UserDefinedGrade is null)
                p21File.Write("$");
            else if (this.UserDefinedGrade.IsDerived)
                p21File.Write("*");
            else
            this.UserDefinedGrade.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
