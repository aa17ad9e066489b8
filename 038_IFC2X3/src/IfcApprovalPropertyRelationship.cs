using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  This entity is used to relate properties to approvals, showing that the property has been approved.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   The entity Approval is a general object in IFC that may be used to relate other objects to each other as the result of the definition of an Approval.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcApprovalPropertyRelationship is used to connect a property to the approval instance. 
    /// </HeaderLine>
    public class IfcApprovalPropertyRelationship : P21Instance
    {
        /// <summary>
        /// Attribute ApprovedProperties: The list of properties approved by the approval.<br>
        /// </summary>
        [ImmediateAttribute]
        public List<IfcProperty> ApprovedProperties;
        /// <summary>
        /// Attribute Approval: This is the approval to which the approved properties relate.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcApproval Approval;
        public IfcApprovalPropertyRelationship() : base() { }
        /// <summary>
        /// Writes IFCAPPROVALPROPERTYRELATIONSHIP(ApprovedProperties,Approval). Here the list comes
        /// first, ahead of the single reference.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The property list is written by the shared list writer, including its handling of a
            // null or empty list.
            ListExtensions.WriteToP21<IfcProperty>(this.ApprovedProperties, p21File);
            p21File.Write(",");
            // The approval is written as a "#" reference. Unset gives "$" and derived gives "*".
            if (this.Approval == null) p21File.Write("$");
            else if (this.Approval.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Approval.EIN); }
            p21File.Write(")");
        }
    }
}
