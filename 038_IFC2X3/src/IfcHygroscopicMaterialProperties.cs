/*
 * Holds moisture-related material properties and writes them as one Part 21 record. The inherited
 * Material reference comes first as "#" plus its EIN, followed by five measure values. Each value
 * writes itself unless it is null ("$") or derived ("*"). The order of the writes sets the
 * positional order of the output, so a new attribute has to go at its schema position rather than
 * at the end.
 */
using System;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcHygroscopicMaterialProperties : IFC2X3.IfcMaterialProperties {
        [ImmediateAttribute] 
        public IFC2X3.IfcPositiveRatioMeasure UpperVaporResistanceFactor;
        [ImmediateAttribute] 
        public IFC2X3.IfcPositiveRatioMeasure LowerVaporResistanceFactor;
        [ImmediateAttribute] 
        public IFC2X3.IfcIsothermalMoistureCapacityMeasure IsothermalMoistureCapacity;
        [ImmediateAttribute] 
        public IFC2X3.IfcVaporPermeabilityMeasure VaporPermeability;
        [ImmediateAttribute] 
        public IFC2X3.IfcMoistureDiffusivityMeasure MoistureDiffusivity;

        public IfcHygroscopicMaterialProperties() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            // Material is declared in the base properties type and is written ahead of this
            // class's own attributes, because Part 21 lists supertype attributes first.
            if(Material==null) p21File.Write("$"); else if (Material.IsDerived) p21File.Write("*"); else p21File.Write("#"+Material.EIN);
			p21File.Write(",");
            { if(UpperVaporResistanceFactor==null) p21File.Write("$"); else if (UpperVaporResistanceFactor.IsDerived) p21File.Write("*"); else UpperVaporResistanceFactor.WriteToP21(p21File); }
			p21File.Write(",");
            { if(LowerVaporResistanceFactor==null) p21File.Write("$"); else if (LowerVaporResistanceFactor.IsDerived) p21File.Write("*"); else LowerVaporResistanceFactor.WriteToP21(p21File); }
			p21File.Write(",");
            { if(IsothermalMoistureCapacity==null) p21File.Write("$"); else if (IsothermalMoistureCapacity.IsDerived) p21File.Write("*"); else IsothermalMoistureCapacity.WriteToP21(p21File); }
			p21File.Write(",");
            { if(VaporPermeability==null) p21File.Write("$"); else if (VaporPermeability.IsDerived) p21File.Write("*"); else VaporPermeability.WriteToP21(p21File); }
			p21File.Write(",");
            { if(MoistureDiffusivity==null) p21File.Write("$"); else if (MoistureDiffusivity.IsDerived) p21File.Write("*"); else MoistureDiffusivity.WriteToP21(p21File); }
			// With every field null the output is "IFCHYGROSCOPICMATERIALPROPERTIES($,$,$,$,$,$)";
			// nothing here writes an instance number or a closing semicolon.
			p21File.Write(")");
        }
    }
}
