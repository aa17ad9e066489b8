/*
 * Describes a product type and writes it as one exchange-file instance of eight positional values.
 * The six inherited values come first, HasPropertySets among them, then the representation maps
 * list and Tag. Single values become $ when null and * when derived, and are written inline
 * otherwise, with owner history written as # plus its EIN. The two lists go to their own writer
 * without checks.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcTypeProduct: IfcTypeObject
	{
		[ImmediateAttribute]
		public List<IfcRepresentationMap> RepresentationMaps;
		[ImmediateAttribute]
		public IfcLabel Tag;
		
		public IfcTypeProduct() : base()
		{
		}
		
		/// <summary>
		/// This writer ends with the closing parenthesis after Tag, so subclasses that add
		/// attributes, such as IfcDoorStyle, repeat this whole sequence rather than call it.
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			//GlobalId
			if (GlobalId == null)
				p21File.Write("$");
			else if (GlobalId.IsDerived)
				p21File.Write("*");
			else
			{
				GlobalId.WriteToP21(p21File);
			}
			p21File.Write(",");
			//OwnerHistory
			if (OwnerHistory == null)
				p21File.Write("$");
			else if (OwnerHistory.IsDerived)
				p21File.Write("*");
			else
			{
				p21File.Write("#" + OwnerHistory.EIN);
			}
			p21File.Write(",");
			//Name
			if (Name == null)
				p21File.Write("$");
			else if (Name.IsDerived)
				p21File.Write("*");
			else
			{
				Name.WriteToP21(p21File);
			}
			p21File.Write(",");
			//Description
			if (Description == null)
				p21File.Write("$");
			else if (Description.IsDerived)
				p21File.Write("*");
			else
			{
				Description.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ApplicableOccurrence
			if (ApplicableOccurrence == null)
				p21File.Write("$");
			else if (ApplicableOccurrence.IsDerived)
				p21File.Write("*");
			else
			{
				ApplicableOccurrence.WriteToP21(p21File);
			}
			p21File.Write(",");
			//HasPropertySets
			HasPropertySets.WriteToP21(p21File);
			p21File.Write(",");
			//RepresentationMaps
			RepresentationMaps.WriteToP21(p21File);
			p21File.Write(",");
			//Tag
			if (Tag == null)
				p21File.Write("$");
			else if (Tag.IsDerived)
				p21File.Write("*");
			else
			{
				Tag.WriteToP21(p21File);
			}
			p21File.Write(")");
		}
	}
}
