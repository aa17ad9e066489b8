/*
 * Serializes general material properties as one positional record of four fields: the Material
 * reference, written as "#" plus its EIN, then molecular weight, porosity and mass density, in
 * that order. Null fields become "$" and derived ones "*".
 */
using System;
using System.IO;
using System.Runtime;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcGeneralMaterialProperties : IfcMaterialProperties
	{
		[EbInstanceModel.ImmediateAttribute ]
		public IfcMolecularWeightMeasure MolecularWeight;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcNormalisedRatioMeasure Porosity;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcMassDensityMeasure MassDensity;

		public IfcGeneralMaterialProperties() { }

		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write( GetType().Name.ToUpper() );
			p21File.Write("(");
			    if(Material == null) {p21File.Write("$");} else if(Material.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((Material.EIN).ToString());}        p21File.Write(",");
    if(MolecularWeight == null) {p21File.Write("$");} else if(MolecularWeight.IsDerived) {p21File.Write("*");} else {MolecularWeight.WriteToP21(p21File);}        p21File.Write(",");
    if(Porosity == null) {p21File.Write("$");} else if(Porosity.IsDerived) {p21File.Write("*");} else {Porosity.WriteToP21(p21File);}        p21File.Write(",");
    // MassDensity closes the record. With Material at EIN 9 and all measures unset, the output is
    // IFCGENERALMATERIALPROPERTIES(#9,$,$,$).
    if(MassDensity == null) {p21File.Write("$");} else if(MassDensity.IsDerived) {p21File.Write("*");} else {MassDensity.WriteToP21(p21File);}
			p21File.Write(")");
		}
	}
}
