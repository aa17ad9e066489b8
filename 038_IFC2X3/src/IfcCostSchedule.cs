/*
 * Serializes a cost schedule as a P21 record of thirteen attributes: five inherited ones followed
 * by eight of its own. Plain values and enums are tested for null on the field itself. The actor
 * and date-time select fields are tested on their wrapped Value instead, and the wrapper writes
 * itself when that Value is set. TargetUsers is a list that writes itself, with no "$" or "*"
 * branch. The write order must match this sequence, because P21 readers match arguments by
 * position.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcCostSchedule : IfcControl
	{
		/// <summary>
		/// This select field wraps one of several actor types, so its null and derived tests look
		/// at the wrapped Value.
		/// </summary>
		[ImmediateAttribute()]
		
		public IfcActorSelect SubmittedBy;
		
		[ImmediateAttribute()]
		
		public IfcActorSelect PreparedBy;
		
		[ImmediateAttribute()]
		
		public IfcDateTimeSelect SubmittedOn;
		
		[ImmediateAttribute()]
		
		public IfcLabel Status;
		
		/// <summary>
		/// TargetUsers is written as a single tenth argument, between Status and UpdateDate.
		/// </summary>
		[ImmediateAttribute()]
		
		public List<IfcActorSelect> TargetUsers;
		
		[ImmediateAttribute()]
		
		public IfcDateTimeSelect UpdateDate;
		
		[ImmediateAttribute()]
		
		public IfcIdentifier ID;
		
		[ImmediateAttribute()]
		
		public IfcCostScheduleTypeEnum PredefinedType;
		
		public IfcCostSchedule () : base() { }
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (GlobalId == null)
				{
    				p21File.Write("$");
				}
				else if (GlobalId.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				GlobalId.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (OwnerHistory == null)
				{
    				p21File.Write("$");
				}
				else if (OwnerHistory.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				p21File.Write("#" + OwnerHistory.EIN);
				}
			p21File.Write(",");
			if (Name == null)
				{
    				p21File.Write("$");
				}
				else if (Name.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				Name.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (Description == null)
				{
    				p21File.Write("$");
				}
				else if (Description.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				Description.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (ObjectType == null)
				{
    				p21File.Write("$");
				}
				else if (ObjectType.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				ObjectType.WriteToP21( p21File );
				}
			p21File.Write(",");
			// A wrapper whose Value is null writes "$" even though the field itself is set. The
			// derived flag is also read from the wrapped Value, not from the wrapper.
			if (SubmittedBy.Value == null)
    			p21File.Write("$");
    			else if (SubmittedBy.Value.IsDerived)
    				p21File.Write("*");
    			else
    				SubmittedBy.WriteToP21( p21File );
			p21File.Write(",");
			if (PreparedBy.Value == null)
    			p21File.Write("$");
    			else if (PreparedBy.Value.IsDerived)
    				p21File.Write("*");
    			else
    				PreparedBy.WriteToP21( p21File );
			p21File.Write(",");
			if (SubmittedOn.Value == null)
    			p21File.Write("$");
    			else if (SubmittedOn.Value.IsDerived)
    				p21File.Write("*");
    			else
    				SubmittedOn.WriteToP21( p21File );
			p21File.Write(",");
			if (Status == null)
				{
    				p21File.Write("$");
				}
				else if (Status.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				Status.WriteToP21( p21File );
				}
			p21File.Write(",");
    		// There is no null or derived branch here, so the list's own WriteToP21 produces the
    		// whole tenth argument.
    		TargetUsers.WriteToP21(p21File);
			p21File.Write(",");
			if (UpdateDate.Value == null)
    			p21File.Write("$");
    			else if (UpdateDate.Value.IsDerived)
    				p21File.Write("*");
    			else
    				UpdateDate.WriteToP21( p21File );
			p21File.Write(",");
			if (ID == null)
				{
    				p21File.Write("$");
				}
				else if (ID.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				ID.WriteToP21( p21File );
				}
			p21File.Write(",");
			// PredefinedType is the thirteenth and last argument. With every plain field null and
			// every select wrapping a null Value, the output is
			// "IFCCOSTSCHEDULE($,$,$,$,$,$,$,$,$,<list>,$,$,$)".
			if (PredefinedType == null)
				{
    				p21File.Write("$");
				}
				else if (PredefinedType.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				PredefinedType.WriteToP21( p21File );
				}
			p21File.Write(")");
		}
		}
}
