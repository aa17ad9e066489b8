/*
 * Writes a property set definition as four positional values, each $ when null or * when derived.
 * GlobalId, Name and Description are otherwise written inline, and owner history is written as #
 * plus its EIN. The two inverse lists are not written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcPropertySetDefinition: IfcPropertyDefinition
	{
		/// <summary>
		/// Neither inverse list is part of the output, and the door lining and door panel
		/// subclasses leave them out as well.
		/// </summary>
		[InverseAttribute]
		public List<IfcRelDefinesByProperties> PropertyDefinitionOf;
		[InverseAttribute]
		public List<IfcTypeObject> DefinesType;
		
		public IfcPropertySetDefinition() : base()
		{
		}
		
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
			p21File.Write(")");
		}
	}
}
