/*
 * Serializes fuel material properties as one positional record of five fields: the Material
 * reference, then combustion temperature, carbon content, and the lower and higher heating values,
 * in that order. A null field is written as "$" and a derived one as "*". Material, being an
 * entity reference, is written as "#" plus its EIN, for example "#21".
 */
using System;
using System.IO;
using System.Runtime;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcFuelProperties : IfcMaterialProperties
	{
		[EbInstanceModel.ImmediateAttribute ]
		public IfcThermodynamicTemperatureMeasure CombustionTemperature;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcPositiveRatioMeasure CarbonContent;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcHeatingValueMeasure LowerHeatingValue;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcHeatingValueMeasure HigherHeatingValue;

		public IfcFuelProperties() { }

		public override void WriteToP21(StreamWriter p21File)
		{
			// Unlike the type entities, this record starts with Material rather than GlobalId,
			// because Material is the only inherited field written here.
			p21File.Write( GetType().Name.ToUpper() );
			p21File.Write("(");
			    if(Material == null) {p21File.Write("$");} else if(Material.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((Material.EIN).ToString());}        p21File.Write(",");
    if(CombustionTemperature == null) {p21File.Write("$");} else if(CombustionTemperature.IsDerived) {p21File.Write("*");} else {CombustionTemperature.WriteToP21(p21File);}        p21File.Write(",");
    if(CarbonContent == null) {p21File.Write("$");} else if(CarbonContent.IsDerived) {p21File.Write("*");} else {CarbonContent.WriteToP21(p21File);}        p21File.Write(",");
    if(LowerHeatingValue == null) {p21File.Write("$");} else if(LowerHeatingValue.IsDerived) {p21File.Write("*");} else {LowerHeatingValue.WriteToP21(p21File);}        p21File.Write(",");
    if(HigherHeatingValue == null) {p21File.Write("$");} else if(HigherHeatingValue.IsDerived) {p21File.Write("*");} else {HigherHeatingValue.WriteToP21(p21File);}
			p21File.Write(")");
		}
	}
}
