/*
 * Holds the five mechanical measures shared by material property records and writes them as a
 * six-attribute Part 21 record after the inherited material reference. The concrete subclass
 * copies these same six writing steps before its own, so the order here and there must change
 * together.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMechanicalMaterialProperties : IfcMaterialProperties
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcDynamicViscosityMeasure DynamicViscosity;
        [ImmediateAttribute()]
        public IfcModulusOfElasticityMeasure YoungModulus;
        [ImmediateAttribute()]
        public IfcModulusOfElasticityMeasure ShearModulus;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure PoissonRatio;
        [ImmediateAttribute()]
        public IfcThermalExpansionCoefficientMeasure ThermalExpansionCoefficient;
        #endregion
        #region Constructor
        public IfcMechanicalMaterialProperties() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            // The record name comes from the runtime type, so a subclass that inherits this method
            // unchanged gets its own upper-cased name but only these six attributes.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The material goes out as a reference, so EIN 4 becomes #4, while the measures below
            // write their values inline.
            if (this.Material == null) p21File.Write("$");
            else if (this.Material.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Material.EIN);
            p21File.Write(",");
            if (this.DynamicViscosity == null) p21File.Write("$");
            else if (this.DynamicViscosity.IsDerived) p21File.Write("*");
            else this.DynamicViscosity.WriteToP21(p21File);
            p21File.Write(",");
            if (this.YoungModulus == null) p21File.Write("$");
            else if (this.YoungModulus.IsDerived) p21File.Write("*");
            else this.YoungModulus.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ShearModulus == null) p21File.Write("$");
            else if (this.ShearModulus.IsDerived) p21File.Write("*");
            else this.ShearModulus.WriteToP21(p21File);
            p21File.Write(",");
            if (this.PoissonRatio == null) p21File.Write("$");
            else if (this.PoissonRatio.IsDerived) p21File.Write("*");
            else this.PoissonRatio.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ThermalExpansionCoefficient == null) p21File.Write("$");
            else if (this.ThermalExpansionCoefficient.IsDerived) p21File.Write("*");
            else this.ThermalExpansionCoefficient.WriteToP21(p21File);
            // An instance with only YoungModulus set writes IFCMECHANICALMATERIALPROPERTIES($,$,
            // then the modulus writer's output, then ,$,$,$).
            p21File.Write(")");
        }
        #endregion
    }
}
