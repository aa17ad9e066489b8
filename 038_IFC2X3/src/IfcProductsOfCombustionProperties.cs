/*
 * Records a material's heat capacity and combustion-product contents and writes them as a
 * five-attribute Part 21 record. The record holds the inherited material reference, then the four
 * measures in declaration order.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcProductsOfCombustionProperties : IfcMaterialProperties
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcSpecificHeatCapacityMeasure SpecificHeatCapacity;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure N20Content;
        /// <summary>
        /// The three content fields share one measure type, so the compiler cannot catch two of
        /// their write blocks being swapped. Only the order of the blocks below decides which slot
        /// each value fills.
        /// </summary>
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure COContent;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure CO2Content;
        #endregion
        #region Constructor
        public IfcProductsOfCombustionProperties() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Material EIN 9 is written as #9; an unset material writes $.
            if (this.Material == null) p21File.Write("$");
            else if (this.Material.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Material.EIN);
            p21File.Write(",");
            if (this.SpecificHeatCapacity == null) p21File.Write("$");
            else if (this.SpecificHeatCapacity.IsDerived) p21File.Write("*");
            else this.SpecificHeatCapacity.WriteToP21(p21File);
            p21File.Write(",");
            if (this.N20Content == null) p21File.Write("$");
            else if (this.N20Content.IsDerived) p21File.Write("*");
            else this.N20Content.WriteToP21(p21File);
            p21File.Write(",");
            if (this.COContent == null) p21File.Write("$");
            else if (this.COContent.IsDerived) p21File.Write("*");
            else this.COContent.WriteToP21(p21File);
            p21File.Write(",");
            if (this.CO2Content == null) p21File.Write("$");
            else if (this.CO2Content.IsDerived) p21File.Write("*");
            else this.CO2Content.WriteToP21(p21File);
            // A fully unset instance writes IFCPRODUCTSOFCOMBUSTIONPROPERTIES($,$,$,$,$).
            p21File.Write(")");
        }
        #endregion
    }
}
