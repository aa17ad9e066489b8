using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <summary>
    /// Supertype of IfcPostalAddress and IfcTelecommAddress.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// Address types within the framework of the project. Specialization to individual address types is through the subtype IfcPostalAddress and IfcTelecommAddress.<br/>
    /// <br/>
    /// HISTORY: New Entity in IFC2x<br/>
    /// <br/>
    /// <strong>Formal Propositions</strong><br/>
    /// <table class="formaldefs">
    ///   <tr>
    ///     <td><strong>Name</strong></td>
    ///     <td><strong>Description</strong></td>
    ///   </tr>
    ///   <tr>
    ///     <td>MustBeAssignToAnActor</td>
    ///     <td>IfcAddress objects must be assigned to an actor (IfcPerson, IfcOrganization or IfcPersonOrganization)</td>
    ///   </tr>
    ///   <tr>
    ///     <td>UserDefinedPurposeSet</td>
    ///     <td>When Purpose = USERDEFINED, a corresponding explanation shall be provided in UserDefinedPurpose.</td>
    ///   </tr>
    /// </table>
    /// </remarks>
    public class IfcAddress: P21Instance {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// OfPerson : SET [0:?] OF IfcPerson FOR Addresses; Derived, inverse attribute to the person to whom the address relates.<br/>
        /// </remarks>
        [InverseAttribute]
        public List<IfcPerson> OfPerson;
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// OfOrganization : SET [0:?] OF IfcOrganization FOR Addresses; Derived, inverse attribute to the organization to which the address relates.<br/>
        /// </remarks>
        [InverseAttribute]
        public List<IfcOrganization> OfOrganization;
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// Purpose : IfcAddressTypeEnum; Enum defining the type of address type, naming it to Personal, Office, User defined etc.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcAddressTypeEnum Purpose; 
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// Description : OPTIONAL IfcText; Textual information associated witht the address.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcText           Description; 
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// UserDefinedPurpose : OPTIONAL IfcLabel; Optional name of the user defined address type to which this address belongs. If the value of ADDRESSTYPE is equal to USERDEFINED, then it is required that a label is used to identify the type of address as value of UserDefinedPurpose.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcLabel          UserDefinedPurpose; 
        /// <summary>
        /// OfPerson and OfOrganization are inverse lists filled from the person and organization
        /// side; they are never written.
        /// </summary>
        public IfcAddress() {
    
        }
        /// <summary>
        /// The record holds only the three direct attributes, in order Purpose, Description,
        /// UserDefinedPurpose; the inverse lists are left out.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Purpose is required by the schema but is still written as "$" when null; nothing
            // here enforces that it is set.
            if(Purpose == null) p21File.Write("$");
            else if(Purpose.IsDerived) p21File.Write("*");
            else Purpose.WriteToP21(p21File);
            p21File.Write(",");
            // Description is optional: null gives "$", derived gives "*".
            if(Description == null) p21File.Write("$");
            else if(Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            // UserDefinedPurpose should accompany Purpose USERDEFINED, but the writer emits
            // whatever is set without checking.
            if(UserDefinedPurpose == null) p21File.Write("$");
            else if(UserDefinedPurpose.IsDerived) p21File.Write("*");
            else UserDefinedPurpose.WriteToP21(p21File);
            // For example "IFCADDRESS(.OFFICE.,$,$)".
            p21File.Write(")");
        }
    }
} //IFC2X3
