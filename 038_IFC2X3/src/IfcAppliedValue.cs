using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The applied value provides values inside of an applied value construct.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   The AppliedValue provides values inside of an applied value construct. The AppliedValue can referece to a value one (ValuesReferenced), it can be a member of an iterative calculation<br>
    ///   (ValueOfComponents) or an arithmetic evaluation (IsComponentIn).<br>
    ///   Reference to associated resource documents (by inverse attributes).<br>
    ///   NOTE: This entity will become an abstract supertype within a future release of IFC.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  The AppliedValue provides values inside of an applied value construct. <br>
    /// AppliedValue can referece to a value one (ValuesReferenced), it can be a member of an iterative calculation (ValueOfComponents) or an arithmetic evaluation (IsComponentIn).
    ///  <br>
    /// The AppliedValue provides values inside of an applied value construct. 
    /// AppliedValue can referece to a value one (ValuesReferenced), it can be a member of an iterative calculation (ValueOfComponents) or an arithmetic evaluation (IsComponentIn).
    /// </HeaderLine>
    public class IfcAppliedValue : P21Instance
    {
        /// <summary>
        /// Attribute Name: Name of the value. This is a general label for the value, it is ont<br>
        ///  the values labels lang, de itself.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel Name;
        /// <summary>
        /// Attribute Description: An informal or mathematical description of the computed value. This <br>
        ///  attribute is optional.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcText Description;
        /// <summary>
        /// Attribute AppliedValue: A value from a value set of the natural number, a real number, a complex <br>
        ///  number, a vector or a general sequence.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcAppliedValueSelect AppliedValue;
        /// <summary>
        /// Attribute UnitBasis: The unit which defines the base of the value measurement. Based <br>
        ///  upon IfcMeasureWithUnit which includes an IfcMeasureValue to define the unit <br>
        ///  represented by one. This may be the ratio or rate between this item and the <br>
        ///  FixedRateBasis in the applied value structure.<br>
        /// 
        ///   If this is a derived value, this unit is the basis for the individual components of the <br>
        ///  derived value construct.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcMeasureWithUnit UnitBasis;
        /// <summary>
        /// Attribute ApplicableDate: The date at which this value will be used in the computations for the that <br>
        ///  the value will be used in computations for the estimate. This value can be set t<br>
        ///  a particular date or be the result to be applied on delivery, or in conjunction <br>
        ///  the rate attribute of the FixedRate structure, it could define the starting point <br>
        ///  what the value will be updated to.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcDateTimeSelect ApplicableDate;
        /// <summary>
        /// Attribute FixedUntilDate: A date for the date that the item is considered fixed until. If a fixed<br>
        ///  rate structure has been defined, this becomes the date at which the value<br>
        ///  calculation is updated, otherwise it will define the period over which <br>
        ///  value is no longer considered estimated or updateable.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcDateTimeSelect FixedUntilDate;
        /// <summary>
        /// Attribute ValuesReferenced: The documents containing value information that is referenced in an <br>
        ///  applied value or other quantity and related to this applied value.<br>
        /// </summary>
        [InverseAttribute]
        public List<IfcReferencesValueDocument> ValuesReferenced;
        /// <summary>
        /// Attribute ValueOfComponents: The resource documents that value information referenced in a value<br>
        ///  component.<br>
        /// </summary>
        [InverseAttribute]
        public List<IfcAppliedValueRelationship> ValueOfComponents;
        /// <summary>
        /// Attribute IsComponentIn: The resource documents that value information referenced in a value <br>
        ///  construct.<br>
        /// </summary>
        [InverseAttribute]
        public List<IfcAppliedValueRelationship> IsComponentIn;
        public IfcAppliedValue() : base() { }
        /// <summary>
        /// Writes six positions: Name, Description, AppliedValue, UnitBasis, ApplicableDate and
        /// FixedUntilDate. The inverse lists ValuesReferenced, ValueOfComponents and IsComponentIn
        /// are never written, because they are not stored in the record.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else this.Description.WriteToP21( p21File);
            p21File.Write(",");
            // AppliedValue is a select wrapper. The unset and derived checks look at the wrapped
            // Value, but writing goes through the wrapper, which puts out whichever member type it
            // holds.
            if (this.AppliedValue.Value == null) p21File.Write("$");
            else if (this.AppliedValue.Value.IsDerived) p21File.Write("*");
            else this.AppliedValue.WriteToP21( p21File);
            p21File.Write(",");
            // UnitBasis is a measure-with-unit record and is written as a "#" reference.
            if (this.UnitBasis == null) p21File.Write("$");
            else if (this.UnitBasis.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.UnitBasis.EIN); }
            p21File.Write(",");
            // The dates are selects as well. They are checked through .Value and written by the
            // wrapper, unlike plain references, which get a "#" prefix written here.
            if (this.ApplicableDate.Value == null) p21File.Write("$");
            else if (this.ApplicableDate.Value.IsDerived) p21File.Write("*");
            else this.ApplicableDate.WriteToP21( p21File);
            p21File.Write(",");
            if (this.FixedUntilDate.Value == null) p21File.Write("$");
            else if (this.FixedUntilDate.Value.IsDerived) p21File.Write("*");
            else this.FixedUntilDate.WriteToP21( p21File);
            // Subclasses that add attributes append them after FixedUntilDate. For example,
            // IfcCostValue has eight positions.
            p21File.Write(")");
        }
    }
}
