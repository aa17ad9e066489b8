/*
 * Serializes general profile properties as one positional record of seven fields: the inherited
 * profile name and profile definition, then physical weight, perimeter, minimum and maximum plate
 * thickness, and cross section area. Null fields are written as "$" and derived ones as "*". The
 * profile definition is an entity reference and appears as "#" plus its EIN, while the name and
 * the measures write their own values inline.
 */
using System;
using System.IO;
using System.Runtime;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcGeneralProfileProperties : IfcProfileProperties
	{
		[EbInstanceModel.ImmediateAttribute ]
		public IfcMassPerLengthMeasure PhysicalWeight;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcPositiveLengthMeasure Perimeter;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcPositiveLengthMeasure MinimumPlateThickness;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcPositiveLengthMeasure MaximumPlateThickness;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcAreaMeasure CrossSectionArea;

		public IfcGeneralProfileProperties() { }

		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write( GetType().Name.ToUpper() );
			p21File.Write("(");
			    // ProfileName is written inline through its own WriteToP21, whereas
			    // ProfileDefinition on the next line is written only as a reference label.
			    if(ProfileName == null) {p21File.Write("$");} else if(ProfileName.IsDerived) {p21File.Write("*");} else {ProfileName.WriteToP21(p21File);}        p21File.Write(",");
    if(ProfileDefinition == null) {p21File.Write("$");} else if(ProfileDefinition.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((ProfileDefinition.EIN).ToString());}        p21File.Write(",");
    if(PhysicalWeight == null) {p21File.Write("$");} else if(PhysicalWeight.IsDerived) {p21File.Write("*");} else {PhysicalWeight.WriteToP21(p21File);}        p21File.Write(",");
    if(Perimeter == null) {p21File.Write("$");} else if(Perimeter.IsDerived) {p21File.Write("*");} else {Perimeter.WriteToP21(p21File);}        p21File.Write(",");
    if(MinimumPlateThickness == null) {p21File.Write("$");} else if(MinimumPlateThickness.IsDerived) {p21File.Write("*");} else {MinimumPlateThickness.WriteToP21(p21File);}        p21File.Write(",");
    if(MaximumPlateThickness == null) {p21File.Write("$");} else if(MaximumPlateThickness.IsDerived) {p21File.Write("*");} else {MaximumPlateThickness.WriteToP21(p21File);}        p21File.Write(",");
    // CrossSectionArea is the seventh and last field. With only the definition set, at EIN 4, the
    // record reads IFCGENERALPROFILEPROPERTIES($,#4,$,$,$,$,$).
    if(CrossSectionArea == null) {p21File.Write("$");} else if(CrossSectionArea.IsDerived) {p21File.Write("*");} else {CrossSectionArea.WriteToP21(p21File);}
			p21File.Write(")");
		}
	}
}
