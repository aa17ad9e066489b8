/*
 * Records water-quality measures of a material and writes them as an eight-attribute Part 21
 * record. The record holds the inherited material reference, then potability, hardness,
 * alkalinity, acidity, impurities, pH and dissolved solids in declaration order.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcWaterProperties : IfcMaterialProperties
    {
        #region Member Fields

        /// <summary>
        /// IsPotable is a BOOLEAN object rather than a C# bool, which lets it be null and carry
        /// IsDerived. An unknown potability therefore writes $, like the measures do.
        /// </summary>
        [ImmediateAttribute()]
        public BOOLEAN IsPotable;
        [ImmediateAttribute()]
        public IfcIonConcentrationMeasure Hardness;
        /// <summary>
        /// Hardness, alkalinity and acidity share one measure type, and impurities and dissolved
        /// solids share another, so a swapped write block compiles and only misplaces values.
        /// </summary>
        [ImmediateAttribute()]
        public IfcIonConcentrationMeasure AlkalinityConcentration;
        [ImmediateAttribute()]
        public IfcIonConcentrationMeasure AcidityConcentration;
        [ImmediateAttribute()]
        public IfcNormalisedRatioMeasure ImpuritiesContent;
        [ImmediateAttribute()]
        public IfcPHMeasure PHLevel;
        [ImmediateAttribute()]
        public IfcNormalisedRatioMeasure DissolvedSolidsContent;
        #endregion
        #region Constructor
        public IfcWaterProperties() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The material is written as a reference, so EIN 30 becomes #30.
            if (this.Material == null) p21File.Write("$");
            else if (this.Material.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Material.EIN);
            p21File.Write(",");
            if (this.IsPotable == null) p21File.Write("$");
            else if (this.IsPotable.IsDerived) p21File.Write("*");
            else this.IsPotable.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Hardness == null) p21File.Write("$");
            else if (this.Hardness.IsDerived) p21File.Write("*");
            else this.Hardness.WriteToP21(p21File);
            p21File.Write(",");
            if (this.AlkalinityConcentration == null) p21File.Write("$");
            else if (this.AlkalinityConcentration.IsDerived) p21File.Write("*");
            else this.AlkalinityConcentration.WriteToP21(p21File);
            p21File.Write(",");
            if (this.AcidityConcentration == null) p21File.Write("$");
            else if (this.AcidityConcentration.IsDerived) p21File.Write("*");
            else this.AcidityConcentration.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ImpuritiesContent == null) p21File.Write("$");
            else if (this.ImpuritiesContent.IsDerived) p21File.Write("*");
            else this.ImpuritiesContent.WriteToP21(p21File);
            p21File.Write(",");
            if (this.PHLevel == null) p21File.Write("$");
            else if (this.PHLevel.IsDerived) p21File.Write("*");
            else this.PHLevel.WriteToP21(p21File);
            p21File.Write(",");
            if (this.DissolvedSolidsContent == null) p21File.Write("$");
            else if (this.DissolvedSolidsContent.IsDerived) p21File.Write("*");
            else this.DissolvedSolidsContent.WriteToP21(p21File);
            // A record with only PHLevel set writes $ in the first six slots, the pH writer's
            // output in the seventh, and $ for dissolved solids in the eighth.
            p21File.Write(")");
        }
        #endregion
    }
}
