/*
 * Holds a postal address and writes it as one positional ISO 10303-21 record. WriteToP21 first
 * writes the three attributes inherited from IfcAddress, Purpose, Description and
 * UserDefinedPurpose, then the seven fields declared here in declaration order. That gives ten
 * arguments in all, with $ for null and * for derived values.
 */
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
    /// An address for delivery of paper based mail.
    /// </summary>
    public class IfcPostalAddress: IfcAddress {
        /// <summary>
        /// The seven ImmediateAttribute fields below are written in exactly this order after the
        /// inherited ones, so reordering them changes the output columns.
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel          InternalLocation; 
        /// <summary>
        /// AddressLines is a list of labels that is written as a single argument between two
        /// commas, not as one argument per line.
        /// </summary>
        [ImmediateAttribute]
        public List<IfcLabel>    AddressLines; 
        [ImmediateAttribute]
        public IfcLabel          PostalBox; 
        [ImmediateAttribute]
        public IfcLabel          Town; 
        [ImmediateAttribute]
        public IfcLabel          Region; 
        [ImmediateAttribute]
        public IfcLabel          PostalCode; 
        [ImmediateAttribute]
        public IfcLabel          Country; 
        public IfcPostalAddress() {
    
        }
        /// <summary>
        /// Output begins with the upper-cased runtime type name, IFCPOSTALADDRESS for this class,
        /// followed by the argument list in parentheses.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            if(Purpose == null) p21File.Write("$");
            else if(Purpose.IsDerived) p21File.Write("*");
            else Purpose.WriteToP21(p21File);
            p21File.Write(",");
            if(Description == null) p21File.Write("$");
            else if(Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if(UserDefinedPurpose == null) p21File.Write("$");
            else if(UserDefinedPurpose.IsDerived) p21File.Write("*");
            else UserDefinedPurpose.WriteToP21(p21File);
            p21File.Write(",");
            // InternalLocation is the fourth argument and the first one declared on this class.
            if(InternalLocation == null) p21File.Write("$");
            else if(InternalLocation.IsDerived) p21File.Write("*");
            else InternalLocation.WriteToP21(p21File);
            p21File.Write(",");
            // Unlike the neighbouring labels, AddressLines has no null or IsDerived branch; the
            // list's own WriteToP21 decides the text.
            AddressLines.WriteToP21(p21File);
            p21File.Write(",");
            if(PostalBox == null) p21File.Write("$");
            else if(PostalBox.IsDerived) p21File.Write("*");
            else PostalBox.WriteToP21(p21File);
            p21File.Write(",");
            if(Town == null) p21File.Write("$");
            else if(Town.IsDerived) p21File.Write("*");
            else Town.WriteToP21(p21File);
            p21File.Write(",");
            if(Region == null) p21File.Write("$");
            else if(Region.IsDerived) p21File.Write("*");
            else Region.WriteToP21(p21File);
            p21File.Write(",");
            if(PostalCode == null) p21File.Write("$");
            else if(PostalCode.IsDerived) p21File.Write("*");
            else PostalCode.WriteToP21(p21File);
            p21File.Write(",");
            if(Country == null) p21File.Write("$");
            else if(Country.IsDerived) p21File.Write("*");
            else Country.WriteToP21(p21File);
            // The closing parenthesis ends the record, and no semicolon is written here.
            p21File.Write(")");
        }
    }
} //IFC2X3
