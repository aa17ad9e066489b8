/*
 * Writes a document reference as three positional values from the inherited Location,
 * ItemReference and Name, each $ if null, * if derived, or inline.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcDocumentReference: IfcExternalReference
	{
		/// <summary>
		/// This inverse list is not written; only the three inherited attributes appear in the
		/// output.
		/// </summary>
		[InverseAttribute]
		public List<IfcDocumentInformation> ReferenceToDocument;
		
		public IfcDocumentReference() : base()
		{
		}
		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			//Location
			if (Location == null)
				p21File.Write("$");
			else if (Location.IsDerived)
				p21File.Write("*");
			else
			{
				Location.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ItemReference
			if (ItemReference == null)
				p21File.Write("$");
			else if (ItemReference.IsDerived)
				p21File.Write("*");
			else
			{
				ItemReference.WriteToP21(p21File);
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
			p21File.Write(")");
		}
	}
}
