using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  This provides the techniques for specifying arithmetic combinations of multiple AppliedValue instances into a new AppliedValue.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   The determination of a value can be evaluated by specifying arithmetic combinations of multiple AppliedValue instances into a AppliedValue. The AppliedValueRelationship<br>
    ///   entity is a supertype relationship recognizing that arithmetic combinations and iterative calculations can exist.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAppliedValueRelationship uses IfcArithmeticOperatorEnum. It provides a relationship between values (components of the value) and their aggregation into a total value. It has arithmetic operators and names.<br>
    /// It specifies arithmetic combinations of multiple AppliedValue instances to a single AppliedValue.
    /// </HeaderLine>
    public class IfcAppliedValueRelationship : P21Instance
    {
        /// <summary>
        /// Attribute ComponentOfTotal: The component of the summary value.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcAppliedValue ComponentOfTotal;
        /// <summary>
        /// Attribute Components: The list of AppliedValue instances that is acts over computationally. <br>
        /// </summary>
        [ImmediateAttribute]
        public List<IfcAppliedValue> Components;
        /// <summary>
        /// Attribute ArithmeticOperator: The operator to be applied to the specified value list.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcArithmeticOperatorEnum ArithmeticOperator;
        /// <summary>
        /// Attribute Name: The name for the relationship. If this is a relationship between two <br>
        ///  values, it may provide a brief description of the relationship such as "Value added".<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel Name;
        /// <summary>
        /// Attribute Description: A description of the relationship between values, this provides the ability <br>
        ///  to specify in human interpretable human interpretable text what the relationship is <br>
        ///  between the values.<br>
        /// </summary>
        /// <Remarks>
        /// This may include example tests such as "sum" or "greater than" and provide <br>
        /// interpretation of those tests. This description label should provide a key to references that explain the <br>
        /// direction the relationship is operating in as well as those necessary to compute the relationship. It (the <br>
        /// description) may also provide a pointer to computational standards or mathematical formula.<br>
        /// </Remarks>
        [ImmediateAttribute]
        public IfcText Description;
        public IfcAppliedValueRelationship() : base() { }
        /// <summary>
        /// Writes
        /// IFCAPPLIEDVALUERELATIONSHIP(ComponentOfTotal,Components,ArithmeticOperator,Name,Description).
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // ComponentOfTotal is a reference to an applied value record. The records in
            // Components are referenced through the list writer.
            if (this.ComponentOfTotal == null) p21File.Write("$");
            else if (this.ComponentOfTotal.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.ComponentOfTotal.EIN); }
            p21File.Write(",");
            // Components is an aggregate. The shared list writer puts out its members, which refer
            // to IfcAppliedValue records.
            ListExtensions.WriteToP21<IfcAppliedValue>(this.Components, p21File);
            p21File.Write(",");
            // ArithmeticOperator is an enumeration written inline. A null reference writes "$".
            if (this.ArithmeticOperator == null) p21File.Write("$");
            else if (this.ArithmeticOperator.IsDerived) p21File.Write("*");
            else this.ArithmeticOperator.WriteToP21( p21File);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else this.Description.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
