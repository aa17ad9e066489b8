using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <summary>
    /// Role assigned to the actor within the project. An actor can be relted to multiple roles evolving during the projecz.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// The actor role can be assigned to an actor object for the specific involvement in the project.<br/>
    /// <br/>
    /// HISTORY: New Entity in IFC Release Version 1.0.<br/>
    /// <br/>
    /// <strong>Formal Propositions</strong><br/>
    /// <table class="formaldefs">
    ///   <tr>
    ///     <td><strong>Name</strong></td>
    ///     <td><strong>Description</strong></td>
    ///   </tr>
    ///   <tr>
    ///     <td>WR1</td>
    ///     <td>UserDefinedRole and Description shall be given, if Role = USERDEFINED.</td>
    ///   </tr>
    /// </table>
    /// </remarks>
    public class IfcActorRole: P21Instance {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// Role : IfcRoleEnum; enumerated value of role this actor assumes for a project<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcRoleEnum Role; 
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// UserDefinedRole : OPTIONAL IfcLabel; In the case that ROLE is user defined a label must be provided in this argument to describe the specific actors role.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcLabel          UserDefinedRole; 
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// Description : OPTIONAL IfcText; Description that may be assigned in addition to the defined roles. This is obligatory in the case of USERDEFINED.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcText           Description; 
        /// <summary>
        /// Role, UserDefinedRole and Description start null and each writes "$" until set.
        /// </summary>
        public IfcActorRole() {
    
        }
        /// <summary>
        /// This class derives directly from P21Instance, so its record has no object header fields,
        /// only these three.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Role is required by the schema but is still written as "$" when null; nothing here
            // enforces that it is set.
            if(Role == null) p21File.Write("$");
            else if(Role.IsDerived) p21File.Write("*");
            else Role.WriteToP21(p21File);
            p21File.Write(",");
            // UserDefinedRole and Description only carry meaning when Role is USERDEFINED; the
            // writer does not check that rule.
            if(UserDefinedRole == null) p21File.Write("$");
            else if(UserDefinedRole.IsDerived) p21File.Write("*");
            else UserDefinedRole.WriteToP21(p21File);
            p21File.Write(",");
            if(Description == null) p21File.Write("$");
            else if(Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            // For example "IFCACTORROLE(.ARCHITECT.,$,$)".
            p21File.Write(")");
        }
    }
} //IFC2X3
