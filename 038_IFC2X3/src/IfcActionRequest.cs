using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <summary>
    /// Describes a unique request for action taken by an object.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// An action request identifies a request by an actor group to perform deliberate actions. Those actions are intended for a distinct purpose and can be subsequently identified by the request.<br/>
    /// <br/>
    /// Typical objectings for an action request are:<br/>
    /// <ol>
    /// <li>A work order</li>
    /// <li>A maintenance request</li>
    /// <li>A service order</li>
    /// <li>A change management request</li>
    /// <li>A purchase request</li>
    /// </ol>
    /// HISTORY: New Entity in IFC 2x3.<br/>
    /// <br/>
    /// <strong>Formal Propositions</strong><br/>
    /// <table class="formaldefs">
    ///   <tr>
    ///     <td><strong>Name</strong></td>
    ///     <td><strong>Description</strong></td>
    ///   </tr>
    ///   <tr>
    ///     <td>MustBeAssigned</td>
    ///     <td>An IfcActionRequest must be assigned to an actor, either directly, or through group assignment. This is necessary since the IfcActionRequest can only be identified from a responsible actor.</td>
    ///   </tr>
    /// </table>
    /// </remarks>
    public class IfcActionRequest: IfcControl {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// RequestID : IfcIdentifier; Identifier for unique request.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcIdentifier     RequestID; 
        /// <summary>
        /// RequestID and all inherited attributes start null and are written as "$" until they are
        /// set.
        /// </summary>
        public IfcActionRequest() {
    
        }
        /// <summary>
        /// Writes the five inherited object attributes first, then RequestID, so the position of
        /// each field matches the schema's attribute order.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Each optional field follows the same rule: null gives "$", derived gives "*",
            // otherwise the value writes itself.
            if(GlobalId == null) p21File.Write("$");
            else if(GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is a reference to another record, so it is written as "#" followed by
            // that record's instance number rather than written inline.
            if(OwnerHistory == null) p21File.Write("$");
            else if(OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#"+OwnerHistory.EIN);
            p21File.Write(",");
            if(Name == null) p21File.Write("$");
            else if(Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if(Description == null) p21File.Write("$");
            else if(Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if(ObjectType == null) p21File.Write("$");
            else if(ObjectType.IsDerived) p21File.Write("*");
            else ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            // RequestID is the sixth and last field; it is appended after ObjectType because this
            // class adds it below IfcControl.
            if(RequestID == null) p21File.Write("$");
            else if(RequestID.IsDerived) p21File.Write("*");
            else RequestID.WriteToP21(p21File);
            // A fully unset request writes "IFCACTIONREQUEST($,$,$,$,$,$)".
            p21File.Write(")");
        }
    }
} //IFC2X3
