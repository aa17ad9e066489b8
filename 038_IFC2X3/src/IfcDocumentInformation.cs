/*
 * Holds the attributes of a document-information entity and writes them as one ISO 10303-21
 * instance body. The body is the upper-cased runtime type name, then seventeen values in declared
 * order inside parentheses, separated by commas. Each single value becomes $ when null and * when
 * flagged derived. Otherwise, text, label and enumeration values write themselves inline, while
 * date, format and calendar values are separate instances written as # plus their EIN. The two
 * inverse lists are never part of the written record.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcDocumentInformation: P21Instance
	{
		/// <summary>
		/// Every field marked ImmediateAttribute here is written by WriteToP21 in this same order,
		/// so a new one must also be added there at its schema position.
		/// </summary>
		[ImmediateAttribute]
		public IfcIdentifier DocumentId;
		[ImmediateAttribute]
		public IfcLabel Name;
		[ImmediateAttribute]
		public IfcText Description;
		[ImmediateAttribute]
		public List<IfcDocumentReference> DocumentReferences;
		[ImmediateAttribute]
		public IfcText Purpose;
		[ImmediateAttribute]
		public IfcText IntendedUse;
		[ImmediateAttribute]
		public IfcText Scope;
		[ImmediateAttribute]
		public IfcLabel Revision;
		[ImmediateAttribute]
		public IfcActorSelect DocumentOwner;
		[ImmediateAttribute]
		public List<IfcActorSelect> Editors;
		[ImmediateAttribute]
		public IfcDateAndTime CreationTime;
		[ImmediateAttribute]
		public IfcDateAndTime LastRevisionTime;
		[ImmediateAttribute]
		public IfcDocumentElectronicFormat ElectronicFormat;
		[ImmediateAttribute]
		public IfcCalendarDate ValidFrom;
		[ImmediateAttribute]
		public IfcCalendarDate ValidUntil;
		[ImmediateAttribute]
		public IfcDocumentConfidentialityEnum Confidentiality;
		[ImmediateAttribute]
		public IfcDocumentStatusEnum Status;
		/// <summary>
		/// Inverse lists are left out of WriteToP21, so filling them changes nothing in the written
		/// output.
		/// </summary>
		[InverseAttribute]
		public List<IfcDocumentInformationRelationship> IsPointedTo;
		[InverseAttribute]
		public List<IfcDocumentInformationRelationship> IsPointer;
		
		public IfcDocumentInformation() : base()
		{
		}
		
		/// <summary>
		/// Output is positional: a reader maps values to attributes by position, so the order of
		/// the blocks and the sixteen commas between seventeen values must stay as they are.
		/// Nothing here writes an instance label or statement terminator, so the caller must add
		/// those around this body.
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			// GetType() reads the runtime type, so this writes IFCDOCUMENTINFORMATION for this
			// class and a subclass's own name for a subclass.
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			//DocumentId
			if (DocumentId == null)
				p21File.Write("$");
			else if (DocumentId.IsDerived)
				p21File.Write("*");
			else
			{
				DocumentId.WriteToP21(p21File);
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
			//DocumentReferences
			DocumentReferences.WriteToP21(p21File);
			p21File.Write(",");
			//Purpose
			if (Purpose == null)
				p21File.Write("$");
			else if (Purpose.IsDerived)
				p21File.Write("*");
			else
			{
				Purpose.WriteToP21(p21File);
			}
			p21File.Write(",");
			//IntendedUse
			if (IntendedUse == null)
				p21File.Write("$");
			else if (IntendedUse.IsDerived)
				p21File.Write("*");
			else
			{
				IntendedUse.WriteToP21(p21File);
			}
			p21File.Write(",");
			//Scope
			if (Scope == null)
				p21File.Write("$");
			else if (Scope.IsDerived)
				p21File.Write("*");
			else
			{
				Scope.WriteToP21(p21File);
			}
			p21File.Write(",");
			//Revision
			if (Revision == null)
				p21File.Write("$");
			else if (Revision.IsDerived)
				p21File.Write("*");
			else
			{
				Revision.WriteToP21(p21File);
			}
			p21File.Write(",");
			//DocumentOwner
			if (DocumentOwner.Value == null)
				p21File.Write("$");
			else if (DocumentOwner.Value.IsDerived)
				p21File.Write("*");
			else
			{
				DocumentOwner.WriteToP21(p21File);
			}
			p21File.Write(",");
			//Editors
			Editors.WriteToP21(p21File);
			p21File.Write(",");
			//CreationTime
			if (CreationTime == null)
				p21File.Write("$");
			else if (CreationTime.IsDerived)
				p21File.Write("*");
			else
			{
				// Date-and-time is a separate instance, so it is written as a reference, # plus
				// its EIN (EIN 12 gives #12), not inline like the text and label values above.
				p21File.Write("#" + CreationTime.EIN);
			}
			p21File.Write(",");
			//LastRevisionTime
			if (LastRevisionTime == null)
				p21File.Write("$");
			else if (LastRevisionTime.IsDerived)
				p21File.Write("*");
			else
			{
				p21File.Write("#" + LastRevisionTime.EIN);
			}
			p21File.Write(",");
			//ElectronicFormat
			if (ElectronicFormat == null)
				p21File.Write("$");
			else if (ElectronicFormat.IsDerived)
				p21File.Write("*");
			else
			{
				p21File.Write("#" + ElectronicFormat.EIN);
			}
			p21File.Write(",");
			//ValidFrom
			if (ValidFrom == null)
				p21File.Write("$");
			else if (ValidFrom.IsDerived)
				p21File.Write("*");
			else
			{
				p21File.Write("#" + ValidFrom.EIN);
			}
			p21File.Write(",");
			//ValidUntil
			if (ValidUntil == null)
				p21File.Write("$");
			else if (ValidUntil.IsDerived)
				p21File.Write("*");
			else
			{
				p21File.Write("#" + ValidUntil.EIN);
			}
			p21File.Write(",");
			//Confidentiality
			if (Confidentiality == null)
				p21File.Write("$");
			else if (Confidentiality.IsDerived)
				p21File.Write("*");
			else
			{
				Confidentiality.WriteToP21(p21File);
			}
			p21File.Write(",");
			//Status
			if (Status == null)
				p21File.Write("$");
			else if (Status.IsDerived)
				p21File.Write("*");
			else
			{
				Status.WriteToP21(p21File);
			}
			// Status is the last value, so no comma follows it; an attribute added after it needs
			// a comma written first.
			p21File.Write(")");
		}
	}
}
