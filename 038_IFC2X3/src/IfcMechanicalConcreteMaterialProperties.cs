/*
 * Adds concrete-specific measures to the mechanical material properties and writes a
 * twelve-attribute Part 21 record. The record holds the inherited material reference, the five
 * mechanical measures declared in the parent, then this class's own six in declaration order. It
 * repeats the parent's writing steps instead of calling the base method, because that method
 * writes the type name first and closes the record, leaving no room to append. Each slot follows
 * one rule: null writes $, derived writes *, and otherwise the measure writes itself, while the
 * material goes out as an instance reference.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMechanicalConcreteMaterialProperties : IfcMechanicalMaterialProperties
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcPressureMeasure CompressiveStrength;
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure MaxAggregateSize;
        [ImmediateAttribute()]
        public IfcText AdmixturesDescription;
        [ImmediateAttribute()]
        public IfcText Workability;
        [ImmediateAttribute()]
        public IfcNormalisedRatioMeasure ProtectivePoreRatio;
        [ImmediateAttribute()]
        public IfcText WaterImpermeability;
        #endregion
        #region Constructor
        public IfcMechanicalConcreteMaterialProperties() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Slot one is the inherited material, written as #EIN, so EIN 15 becomes #15. Moving
            // any block shifts every later value into another slot of the positional record.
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
            p21File.Write(",");
            // From here on the attributes are this class's own. Everything above must stay in step
            // with IfcMechanicalMaterialProperties.WriteToP21, which writes the same first six
            // attributes in the same order.
            if (this.CompressiveStrength == null) p21File.Write("$");
            else if (this.CompressiveStrength.IsDerived) p21File.Write("*");
            else this.CompressiveStrength.WriteToP21(p21File);
            p21File.Write(",");
            if (this.MaxAggregateSize == null) p21File.Write("$");
            else if (this.MaxAggregateSize.IsDerived) p21File.Write("*");
            else this.MaxAggregateSize.WriteToP21(p21File);
            p21File.Write(",");
            if (this.AdmixturesDescription == null) p21File.Write("$");
            else if (this.AdmixturesDescription.IsDerived) p21File.Write("*");
            else this.AdmixturesDescription.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Workability == null) p21File.Write("$");
            else if (this.Workability.IsDerived) p21File.Write("*");
            else this.Workability.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ProtectivePoreRatio == null) p21File.Write("$");
            else if (this.ProtectivePoreRatio.IsDerived) p21File.Write("*");
            else this.ProtectivePoreRatio.WriteToP21(p21File);
            p21File.Write(",");
            if (this.WaterImpermeability == null) p21File.Write("$");
            else if (this.WaterImpermeability.IsDerived) p21File.Write("*");
            else this.WaterImpermeability.WriteToP21(p21File);
            // A fully unset instance still writes every slot:
            // IFCMECHANICALCONCRETEMATERIALPROPERTIES followed by twelve $ markers separated by
            // commas.
            p21File.Write(")");
        }
        #endregion
    }
}
