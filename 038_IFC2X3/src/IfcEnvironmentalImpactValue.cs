using EbInstanceModel;
using System;
using System.Linq;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The relationship between an impact to the environmental caused by a predefined type.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   This entity represents a category of material embodied impact by the environment. For example, CO2 release resulting from material source power generation, material extraction, material processing/<br>
    ///   manufacturing and extended material processing (refurbishment, reuse). It represents data about carbon, nitrogen, phosphorous, and particulate emissions resulting from the upstream impacts of unit of a<br>
    ///   material.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcEnvironmentalImpactValue provides a way of characterizing a value to attributable to an environmental factor. This may be the source of a material or the effect of a process. These values were specify that <br>
    ///  nutrient relationships are impacted or acid rain caused. It categorizes the environmental impact of a value.
    /// </HeaderLine>
    public class IfcEnvironmentalImpactValue : IfcAppliedValue
    {
        /// <summary>
        /// Attribute ImpactType: The type of the environmental impact being indicated.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel ImpactType;
        /// <summary>
        /// Attribute Category: The enumeration indicating the category of environmental impact.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcEnvironmentalImpactCategoryEnum Category;
        /// <summary>
        /// Attribute UserDefinedCategory: This attribute becomes valid when the user sets the attribute Category<br>
        ///  to user defined. This string attribute provides the name for the category.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel UserDefinedCategory;
        public IfcEnvironmentalImpactValue() : base() { }
        /// <summary>
        /// Writes the six IfcAppliedValue positions followed by ImpactType, Category and
        /// UserDefinedCategory, nine in all.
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
            // AppliedValue, ApplicableDate and FixedUntilDate are selects. Null and derived are
            // checked on their Value, and the wrapper writes the content.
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
            p21File.Write(",");
            // The three attributes added by this class start at the seventh position.
            if (this.ImpactType == null) p21File.Write("$");
            else if (this.ImpactType.IsDerived) p21File.Write("*");
            else this.ImpactType.WriteToP21( p21File);
            p21File.Write(",");
            // Category is an enumeration written inline.
            if (this.Category == null) p21File.Write("$");
            else if (this.Category.IsDerived) p21File.Write("*");
            else this.Category.WriteToP21( p21File);
            p21File.Write(",");
            // UserDefinedCategory is written on its own whatever Category holds. Nothing here ties
            // the two together.
            if (this.UserDefinedCategory == null) p21File.Write("$");
            else if (this.UserDefinedCategory.IsDerived) p21File.Write("*");
            else this.UserDefinedCategory.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
