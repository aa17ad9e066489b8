/*
 * Serializes a waste terminal type as one positional record of ten fields: the nine attributes
 * shared with the other type entities, then PredefinedType. Each field reads "$" when null, "*"
 * when IsDerived is set, or the value's own serialized form. The owner history becomes a "#"
 * reference to its EIN.
 */
using System;
using System.IO;
using System.Runtime;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcWasteTerminalType : IfcFlowTerminalType
	{
		[EbInstanceModel.ImmediateAttribute ]
		public IfcWasteTerminalTypeEnum PredefinedType;

		public IfcWasteTerminalType() { }

		public override void WriteToP21(StreamWriter p21File)
		{
			// The keyword is the uppercased runtime type name, so renaming this class changes the
			// written keyword with it.
			p21File.Write( GetType().Name.ToUpper() );
			p21File.Write("(");
			    // Fields are matched by position, so the write order must follow the entity's
			    // attribute order. Swapping two lines silently shifts every later value.
			    if(GlobalId == null) {p21File.Write("$");} else if(GlobalId.IsDerived) {p21File.Write("*");} else {GlobalId.WriteToP21(p21File);}        p21File.Write(",");
    if(OwnerHistory == null) {p21File.Write("$");} else if(OwnerHistory.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((OwnerHistory.EIN).ToString());}        p21File.Write(",");
    if(Name == null) {p21File.Write("$");} else if(Name.IsDerived) {p21File.Write("*");} else {Name.WriteToP21(p21File);}        p21File.Write(",");
    if(Description == null) {p21File.Write("$");} else if(Description.IsDerived) {p21File.Write("*");} else {Description.WriteToP21(p21File);}        p21File.Write(",");
    if(ApplicableOccurrence == null) {p21File.Write("$");} else if(ApplicableOccurrence.IsDerived) {p21File.Write("*");} else {ApplicableOccurrence.WriteToP21(p21File);}        p21File.Write(",");
    HasPropertySets.WriteToP21(p21File);        p21File.Write(",");
    RepresentationMaps.WriteToP21(p21File);        p21File.Write(",");
    if(Tag == null) {p21File.Write("$");} else if(Tag.IsDerived) {p21File.Write("*");} else {Tag.WriteToP21(p21File);}        p21File.Write(",");
    if(ElementType == null) {p21File.Write("$");} else if(ElementType.IsDerived) {p21File.Write("*");} else {ElementType.WriteToP21(p21File);}        p21File.Write(",");
    if(PredefinedType == null) {p21File.Write("$");} else if(PredefinedType.IsDerived) {p21File.Write("*");} else {PredefinedType.WriteToP21(p21File);}
			p21File.Write(")");
		}
	}
}
