/*
 * Writes a relationship between one relating document and a list of related documents as three
 * positional values inside IFCDOCUMENTINFORMATIONRELATIONSHIP(...).
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcDocumentInformationRelationship: P21Instance
	{
		[ImmediateAttribute]
		public IfcDocumentInformation RelatingDocument;
		[ImmediateAttribute]
		public List<IfcDocumentInformation> RelatedDocuments;
		[ImmediateAttribute]
		public IfcLabel RelationshipType;
		
		public IfcDocumentInformationRelationship() : base()
		{
		}
		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			//RelatingDocument
			if (RelatingDocument == null)
				p21File.Write("$");
			else if (RelatingDocument.IsDerived)
				p21File.Write("*");
			else
			{
				// The relating document is written as a reference to its instance number, e.g. #7,
				// not by copying its attributes.
				p21File.Write("#" + RelatingDocument.EIN);
			}
			p21File.Write(",");
			//RelatedDocuments
			RelatedDocuments.WriteToP21(p21File);
			p21File.Write(",");
			//RelationshipType
			if (RelationshipType == null)
				p21File.Write("$");
			else if (RelationshipType.IsDerived)
				p21File.Write("*");
			else
			{
				RelationshipType.WriteToP21(p21File);
			}
			p21File.Write(")");
		}
	}
}
