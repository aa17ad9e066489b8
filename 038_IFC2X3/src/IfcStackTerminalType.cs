/*
 * Serializes a stack terminal type as one positional record: the uppercased class name, then every
 * attribute in a fixed order, separated by commas inside parentheses. Each optional attribute is
 * written as "$" when null, as "*" when its IsDerived flag is set, and otherwise as its own
 * serialized value. References to other entities, here the owner history, are written as "#"
 * followed by their EIN.
 */
using System;
using System.IO;
using System.Runtime;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcStackTerminalType : IfcFlowTerminalType
	{
		[EbInstanceModel.ImmediateAttribute ]
		public IfcStackTerminalTypeEnum PredefinedType;

		public IfcStackTerminalType() { }

		public override void WriteToP21(StreamWriter p21File)
		{
			// The keyword comes from the runtime type, so this class yields IFCSTACKTERMINALTYPE.
			// The instance label and the closing semicolon are not written here.
			p21File.Write( GetType().Name.ToUpper() );
			p21File.Write("(");
			    if(GlobalId == null) {p21File.Write("$");} else if(GlobalId.IsDerived) {p21File.Write("*");} else {GlobalId.WriteToP21(p21File);}        p21File.Write(",");
    if(OwnerHistory == null) {p21File.Write("$");} else if(OwnerHistory.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((OwnerHistory.EIN).ToString());}        p21File.Write(",");
    if(Name == null) {p21File.Write("$");} else if(Name.IsDerived) {p21File.Write("*");} else {Name.WriteToP21(p21File);}        p21File.Write(",");
    if(Description == null) {p21File.Write("$");} else if(Description.IsDerived) {p21File.Write("*");} else {Description.WriteToP21(p21File);}        p21File.Write(",");
    if(ApplicableOccurrence == null) {p21File.Write("$");} else if(ApplicableOccurrence.IsDerived) {p21File.Write("*");} else {ApplicableOccurrence.WriteToP21(p21File);}        p21File.Write(",");
    // These two lists have no null test, so both must be set before this runs.
    HasPropertySets.WriteToP21(p21File);        p21File.Write(",");
    RepresentationMaps.WriteToP21(p21File);        p21File.Write(",");
    if(Tag == null) {p21File.Write("$");} else if(Tag.IsDerived) {p21File.Write("*");} else {Tag.WriteToP21(p21File);}        p21File.Write(",");
    if(ElementType == null) {p21File.Write("$");} else if(ElementType.IsDerived) {p21File.Write("*");} else {ElementType.WriteToP21(p21File);}        p21File.Write(",");
    if(PredefinedType == null) {p21File.Write("$");} else if(PredefinedType.IsDerived) {p21File.Write("*");} else {PredefinedType.WriteToP21(p21File);}
			p21File.Write(")");
		}
	}
}
