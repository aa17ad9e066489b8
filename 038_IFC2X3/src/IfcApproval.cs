using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  This supertype adds the name and identifier to the approval entity.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   This entity has been developed to enable different types of approvals to be defined with different names and identifiers.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcApproval - main entity for Approval.
    /// </HeaderLine>
    /// <IFCSpecification>
    /// file://localhost/C:/IFC2X3/RC1/HTML/ifccontrolextension/lexical/ifcapproval.htm
    /// </IFCSpecification>
    public class IfcApproval : P21Instance
    {
        /// <summary>
        /// Attribute Description: This is a textual description of the approval.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcText Description;
        /// <summary>
        /// Attribute ApprovalDateTime: This specifies the date at which the approval was approved.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcDateTimeSelect ApprovalDateTime;
        /// <summary>
        /// Attribute ApprovalStatus: This specifies the approval's status. It should normally be one of <br>
        ///  the following values: approved/not approved/deferred, but other values can be <br>
        ///  used.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel ApprovalStatus;
        /// <summary>
        /// Attribute ApprovalLevel: This specifies the approval's level, normally this would be one of the <br>
        ///  following values: "critical/complete/full/preliminary", but other values can also <br>
        ///  be used.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel ApprovalLevel;
        /// <summary>
        /// Attribute ApprovalQualifier: A qualifier to the approval supplied by the ApprovedBy organization.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcText ApprovalQualifier;
        /// <summary>
        /// Attribute Name: This specifies the approval's name.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel Name;
        /// <summary>
        /// Attribute Identifier: An identifier given to the approval action. This is normally the "issue" <br>
        ///  name for this specific approval instance, and is used to identify the approval <br>
        ///  action.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcIdentifier Identifier;
        /// <summary>
        /// Attribute Actors: The actor relations of this approval.<br>
        /// </summary>
        [InverseAttribute]
        public List<IfcApprovalActorRelationship> Actors;
        /// <summary>
        /// Attribute IsRelatedWith: The other approvals which are related to this approval.<br>
        /// </summary>
        [InverseAttribute]
        public List<IfcApprovalRelationship> IsRelatedWith;
        /// <summary>
        /// Attribute Relates: The other approvals to which this approval is related.<br>
        /// </summary>
        [InverseAttribute]
        public List<IfcApprovalRelationship> Relates;
        public IfcApproval() : base() { }
        /// <summary>
        /// Writes seven positions, from Description through Identifier. The inverse lists Actors,
        /// IsRelatedWith and Relates are not written.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else this.Description.WriteToP21( p21File);
            p21File.Write(",");
            // ApprovalDateTime is a select. Its Value decides between "$" and "*", and the wrapper
            // writes the chosen date or time record.
            if (this.ApprovalDateTime.Value == null) p21File.Write("$");
            else if (this.ApprovalDateTime.Value.IsDerived) p21File.Write("*");
            else this.ApprovalDateTime.WriteToP21( p21File);
            p21File.Write(",");
            // Status, level, qualifier, name and identifier are all simple values written inline.
            // Each unset one still takes its position as "$".
            if (this.ApprovalStatus == null) p21File.Write("$");
            else if (this.ApprovalStatus.IsDerived) p21File.Write("*");
            else this.ApprovalStatus.WriteToP21( p21File);
            p21File.Write(",");
            if (this.ApprovalLevel == null) p21File.Write("$");
            else if (this.ApprovalLevel.IsDerived) p21File.Write("*");
            else this.ApprovalLevel.WriteToP21( p21File);
            p21File.Write(",");
            if (this.ApprovalQualifier == null) p21File.Write("$");
            else if (this.ApprovalQualifier.IsDerived) p21File.Write("*");
            else this.ApprovalQualifier.WriteToP21( p21File);
            p21File.Write(",");
            // Name comes after ApprovalQualifier and not first. The field order here sets the
            // record layout.
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            p21File.Write(",");
            if (this.Identifier == null) p21File.Write("$");
            else if (this.Identifier.IsDerived) p21File.Write("*");
            else this.Identifier.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
