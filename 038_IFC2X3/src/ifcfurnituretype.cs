/*
 * Serializes a furniture type as one positional record: the uppercased class name, the nine
 * attributes shared with other type entities, then AssemblyPlace as the tenth field. Null fields
 * become "$" and derived ones "*". The owner history is a "#" reference to its EIN, and every
 * other field writes its own serialized value.
 */
using System;
using System.IO;
using System.Runtime;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcFurnitureType : IfcFurnishingElementType
	{
		/// <summary>
		/// AssemblyPlace is written last, so any attribute added after it needs a comma written
		/// between the two.
		/// </summary>
		[EbInstanceModel.ImmediateAttribute ]
		public IfcAssemblyPlaceEnum AssemblyPlace;

		public IfcFurnitureType() { }

		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write( GetType().Name.ToUpper() );
			p21File.Write("(");
			    if(GlobalId == null) {p21File.Write("$");} else if(GlobalId.IsDerived) {p21File.Write("*");} else {GlobalId.WriteToP21(p21File);}        p21File.Write(",");
    if(OwnerHistory == null) {p21File.Write("$");} else if(OwnerHistory.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((OwnerHistory.EIN).ToString());}        p21File.Write(",");
    if(Name == null) {p21File.Write("$");} else if(Name.IsDerived) {p21File.Write("*");} else {Name.WriteToP21(p21File);}        p21File.Write(",");
    if(Description == null) {p21File.Write("$");} else if(Description.IsDerived) {p21File.Write("*");} else {Description.WriteToP21(p21File);}        p21File.Write(",");
    if(ApplicableOccurrence == null) {p21File.Write("$");} else if(ApplicableOccurrence.IsDerived) {p21File.Write("*");} else {ApplicableOccurrence.WriteToP21(p21File);}        p21File.Write(",");
    // Neither list has a null branch, so an absent list cannot be written as "$" and must be set
    // before writing.
    HasPropertySets.WriteToP21(p21File);        p21File.Write(",");
    RepresentationMaps.WriteToP21(p21File);        p21File.Write(",");
    if(Tag == null) {p21File.Write("$");} else if(Tag.IsDerived) {p21File.Write("*");} else {Tag.WriteToP21(p21File);}        p21File.Write(",");
    if(ElementType == null) {p21File.Write("$");} else if(ElementType.IsDerived) {p21File.Write("*");} else {ElementType.WriteToP21(p21File);}        p21File.Write(",");
    if(AssemblyPlace == null) {p21File.Write("$");} else if(AssemblyPlace.IsDerived) {p21File.Write("*");} else {AssemblyPlace.WriteToP21(p21File);}
			p21File.Write(")");
		}
	}
}
