/*
 * Serializes a steel mechanical-properties record as one positional entity, in the shape
 * NAME(a,b,...). WriteToP21 does not call the base writer. It rewrites the six inherited slots
 * (Material through ThermalExpansionCoefficient) itself and then appends the seven fields declared
 * here, for thirteen slots in all. Each slot is filled by the same three-way rule: a null field
 * gives "$", a field flagged IsDerived gives "*", and any other field writes itself. Because slots
 * are matched by position, adding, removing or reordering a field means changing this sequence in
 * step.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifcmeasureresource/lexical/ifcmechanicalsteelmaterialproperties.htm

namespace IFC2X3
{
    public class IfcMechanicalSteelMaterialProperties:IfcMechanicalMaterialProperties
    {
        public IfcMechanicalSteelMaterialProperties()
        {
        }
 
        /// <summary>
        /// The header comes from GetType().Name upper-cased, so an instance of this class starts
        /// with "IFCMECHANICALSTEELMATERIALPROPERTIES(". The method writes only the type name and
        /// the parenthesized list. Any subclass that does not override it would print its own name
        /// but only these thirteen slots.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
             p21File.Write(this.GetType().Name.ToUpper());
             p21File.Write("(");
            // Material is written as a reference, "#" followed by its EIN, and not inline. The
            // referenced instance needs its EIN assigned before this runs, or the number written
            // will not point at it.
            if (this.Material==null)p21File.Write("$"); else if (this.Material.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.Material.EIN);
            p21File.Write(",");
            if (this.DynamicViscosity==null)p21File.Write("$"); else if (this.DynamicViscosity.IsDerived) p21File.Write("*"); else this.DynamicViscosity.WriteToP21(p21File);
            p21File.Write(",");
            if (this.YoungModulus==null)p21File.Write("$"); else if (this.YoungModulus.IsDerived) p21File.Write("*"); else this.YoungModulus.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ShearModulus==null)p21File.Write("$"); else if (this.ShearModulus.IsDerived) p21File.Write("*"); else this.ShearModulus.WriteToP21(p21File);
            p21File.Write(",");
            if (this.PoissonRatio==null)p21File.Write("$"); else if (this.PoissonRatio.IsDerived) p21File.Write("*"); else this.PoissonRatio.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ThermalExpansionCoefficient==null)p21File.Write("$"); else if (this.ThermalExpansionCoefficient.IsDerived) p21File.Write("*"); else this.ThermalExpansionCoefficient.WriteToP21(p21File);
            p21File.Write(",");
            if (this.YieldStress==null)p21File.Write("$"); else if (this.YieldStress.IsDerived) p21File.Write("*"); else this.YieldStress.WriteToP21(p21File);
            p21File.Write(",");
            if (this.UltimateStress==null)p21File.Write("$"); else if (this.UltimateStress.IsDerived) p21File.Write("*"); else this.UltimateStress.WriteToP21(p21File);
            p21File.Write(",");
            if (this.UltimateStrain==null)p21File.Write("$"); else if (this.UltimateStrain.IsDerived) p21File.Write("*"); else this.UltimateStrain.WriteToP21(p21File);
            p21File.Write(",");
            if (this.HardeningModule==null)p21File.Write("$"); else if (this.HardeningModule.IsDerived) p21File.Write("*"); else this.HardeningModule.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ProportionalStress==null)p21File.Write("$"); else if (this.ProportionalStress.IsDerived) p21File.Write("*"); else this.ProportionalStress.WriteToP21(p21File);
            p21File.Write(",");
            if (this.PlasticStrain==null)p21File.Write("$"); else if (this.PlasticStrain.IsDerived) p21File.Write("*"); else this.PlasticStrain.WriteToP21(p21File);
            p21File.Write(",");
            // The list slot has no IsDerived test: a null list gives "$" and any other list, even
            // an empty one, is handed to its own WriteToP21.
            if (this.Relaxations != null) this.Relaxations.WriteToP21(p21File); else p21File.Write("$");
             p21File.Write(")");
        }
 		
 	
        /// <summary>
        /// The fields from here down fill slots seven to thirteen, in the order they are written
        /// above.
        /// </summary>
        [ImmediateAttribute]
        public IfcPressureMeasure YieldStress;
        [ImmediateAttribute]
        public IfcPressureMeasure UltimateStress;
        [ImmediateAttribute]
        public IfcPositiveRatioMeasure UltimateStrain;
        [ImmediateAttribute]
        public IfcModulusOfElasticityMeasure HardeningModule;
        [ImmediateAttribute]
        public IfcPressureMeasure ProportionalStress;
        [ImmediateAttribute]
        public IfcPositiveRatioMeasure PlasticStrain;
        [ImmediateAttribute]
        public List<IfcRelaxation> Relaxations; // OPTIONAL
    }
    
} // end namespace
