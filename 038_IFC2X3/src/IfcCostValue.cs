using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  Value of a manufacturing or construction cost item.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   The CostValue provides values inside of an Cost value construct. The CostValue can referece to a value one (ValuesReferenced), it be a member of an iterative calculation (ValueOfComponents) or an<br>
    ///   arithmetic evaluation (IsComponentIn).<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcCostValue can be used to provide additional information about the various costs. It adds the CostType and Condition an IfcAppliedValue. Note that specific CostValue are provided, but the definition of new specializations<br>
    ///   is always possible.<br>
    ///  Need to allow certain cost conditions like cost by individual items or areas. Also need to indicate the cost that something is beyond. At and above, below or degrading. Plus scrap value, yielded value etc. Can not use an<br>
    ///   enumerated list because attribute at SELECT types.<br>
    /// </HeaderLine>
    /// <IFCSpecification>
    /// file://localhost/C:/IFC2X3/RC1/HTML/ifccostschedulingmeasureresource/lexical/ifccost.htm
    /// </IFCSpecification>
    public class IfcCostValue : IfcAppliedValue
    {
        /// <summary>
        /// Attribute CostType: The type of the construction cost. The cost type is used to provide the<br>
        ///  categories of composition.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel CostType;
        /// <summary>
        /// Attribute Condition: Conditions place on the selection of a cost estimate. Examples may<br>
        ///  include quantity dependent costs, minimum cost, etc. Additional conditions can be <br>
        ///  identified through i18n structured strings or custom argument objects.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcText Condition;
        public IfcCostValue() : base() { }
        /// <summary>
        /// Writes the six IfcAppliedValue positions followed by CostType and Condition, eight in
        /// all.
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
            // The select is checked through its Value and written through the wrapper, as in the
            // supertype.
            if (this.AppliedValue.Value == null) p21File.Write("$");
            else if (this.AppliedValue.Value.IsDerived) p21File.Write("*");
            else this.AppliedValue.WriteToP21( p21File);
            p21File.Write(",");
            if (this.UnitBasis == null) p21File.Write("$");
            else if (this.UnitBasis.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.UnitBasis.EIN); }
            p21File.Write(",");
            if (this.ApplicableDate.Value == null) p21File.Write("$");
            else if (this.ApplicableDate.Value.IsDerived) p21File.Write("*");
            else this.ApplicableDate.WriteToP21( p21File);
            p21File.Write(",");
            if (this.FixedUntilDate.Value == null) p21File.Write("$");
            else if (this.FixedUntilDate.Value.IsDerived) p21File.Write("*");
            else this.FixedUntilDate.WriteToP21( p21File);
            // From here on are the positions added by this class. Each comes after a separating
            // comma, so an unset value still fills its position with "$".
            p21File.Write(",");
            // CostType is a label and Condition is a text. Both are written inline.
            if (this.CostType == null) p21File.Write("$");
            else if (this.CostType.IsDerived) p21File.Write("*");
            else this.CostType.WriteToP21( p21File);
            p21File.Write(",");
            if (this.Condition == null) p21File.Write("$");
            else if (this.Condition.IsDerived) p21File.Write("*");
            else this.Condition.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
