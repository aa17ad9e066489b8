/*
 * Describes a door type and writes it as one exchange-file instance of twelve positional values.
 * The eight attributes of IfcTypeProduct come first in its order, then operation type,
 * construction type and two boolean flags. Single values become $ when null, * when derived, or
 * are written by their own writer, and owner history is written as # plus its EIN. The two lists
 * go to their own list writer with no null or derived check.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcDoorStyle: IfcTypeProduct
	{
		[ImmediateAttribute]
		public IfcDoorStyleOperationEnum OperationType;
		[ImmediateAttribute]
		public IfcDoorStyleConstructionEnum ConstructionType;
		[ImmediateAttribute]
		public BOOLEAN ParameterTakesPrecedence;
		[ImmediateAttribute]
		public BOOLEAN Sizeable;
		
		public IfcDoorStyle() : base()
		{
		}
		
		/// <summary>
		/// The base writer cannot be reused here because it writes the closing parenthesis right
		/// after Tag. The inherited sequence is therefore repeated, so any change to
		/// IfcTypeProduct's attributes must be made in both places.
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
			p21File.Write(",");
			//OperationType
			if (OperationType == null)
				p21File.Write("$");
			else if (OperationType.IsDerived)
				p21File.Write("*");
			else
			{
				OperationType.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ConstructionType
			if (ConstructionType == null)
				p21File.Write("$");
			else if (ConstructionType.IsDerived)
				p21File.Write("*");
			else
			{
				ConstructionType.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ParameterTakesPrecedence
			if (ParameterTakesPrecedence == null)
				p21File.Write("$");
			else if (ParameterTakesPrecedence.IsDerived)
				p21File.Write("*");
			else
			{
				ParameterTakesPrecedence.WriteToP21(p21File);
			}
			p21File.Write(",");
			//Sizeable
			if (Sizeable == null)
				p21File.Write("$");
			else if (Sizeable.IsDerived)
				p21File.Write("*");
			else
			{
				Sizeable.WriteToP21(p21File);
			}
			p21File.Write(")");
		}
	}
}
