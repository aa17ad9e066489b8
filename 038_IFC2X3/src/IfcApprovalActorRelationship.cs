using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  This entity relates actors to approvals, and additionally specifies their role in the approval.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   This entity indicates that an organisation/person/group was a party of some sort in a given approval. The type of approval is given by another entity the Approval entity, and the particular<br>
    ///   organisational role in which the party was involved is also given by the attribute "Role" in this entity. For example, the approval could involve an individual approving a "Design" drawing<br>
    ///   version in the role of "Driver" (i.e. he actually drew the drawing).<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcApprovalActorRelationship is the entity used to connect actors to the approval. Actors are of different roles, e.g. "author" or "reviewer".
    /// </HeaderLine>
    /// <IFCSpecification>
    /// file://localhost/C:/IFC2X3/RC1/HTML/ifccontrolextension/lexical/ifcapprovalactorrelationship.htm
    /// </IFCSpecification>
    public class IfcApprovalActorRelationship : P21Instance
    {
        /// <summary>
        /// Attribute Actor: This defines the actor in the approval.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcActorSelect Actor;
        /// <summary>
        /// Attribute Approval: This is the approval to which actors are related.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcApproval Approval;
        /// <summary>
        /// Attribute Role: This is the actor's role in the approval.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcActorRole Role;
        public IfcApprovalActorRelationship() : base() { }
        /// <summary>
        /// Writes IFCAPPROVALACTORRELATIONSHIP(Actor,Approval,Role).
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Actor is a select over actor types. It is checked through .Value and written by the
            // wrapper, which emits the reference to the chosen actor.
            if (this.Actor.Value == null) p21File.Write("$");
            else if (this.Actor.Value.IsDerived) p21File.Write("*");
            else this.Actor.WriteToP21( p21File);
            p21File.Write(",");
            // Approval and Role are references to separate records and are written as "#" plus the
            // instance number.
            if (this.Approval == null) p21File.Write("$");
            else if (this.Approval.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Approval.EIN); }
            p21File.Write(",");
            if (this.Role == null) p21File.Write("$");
            else if (this.Role.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Role.EIN); }
            p21File.Write(")");
        }
    }
}
