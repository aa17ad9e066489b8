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
    /// IfcObject is the supertype for specifiable elements that could be part of a project, such as products or processes.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// NOTE: Subtypes of IfcObject (and their subtypes).<br/>
    /// <ul>
    /// <li>IfcActor</li>
    /// <li>IfcControl</li>
    /// <li>IfcGroup</li>
    /// <li>IfcProcess</li>
    /// <li>IfcProduct</li>
    /// <li>IfcProject</li>
    /// <li>IfcResource</li>
    /// </ul>
    /// <br/>
    /// <strong>Formal Propositions</strong><br/>
    /// <table class="formaldefs">
    ///   <tr>
    ///     <td><strong>Name</strong></td>
    ///     <td><strong>Description</strong></td>
    ///   </tr>
    ///   <tr>
    ///     <td>IfcObject_IfcObjectScopedProperties</td>
    ///     <td>Although the property set may be related at IfcTypeObject or IfcObject level, all properties shall resolve to IfcObject level (directly or via IfcProperty.PartOfPset over the IfcPropertySetDefinition subtype IfcPropertySet).</td>
    ///   </tr>
    /// </table>
    /// </remarks>
    public class IfcObject: IfcObjectDefinition {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// ObjectType : OPTIONAL IfcLabel; Optional name of an object provides to allow the naming of the type of an object, consult the specific subtype for the interpretation of the 'type'. For products this normally relates to the name given to a specific element type for a specific project. <br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcLabel          ObjectType; 
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// IsDefinedBy : SET [0:?] OF IfcRelDefines FOR RelatedObjects; Set of IfcRelDefines relationships instances related to this object.<br/>
        /// </remarks>
        [InverseAttribute]
        public List<IfcRelDefines> IsDefinedBy;
        /// <summary>
        /// ObjectType starts null and is written as "$"; IsDefinedBy is an inverse list and is
        /// never written.
        /// </summary>
        public IfcObject() {
    
        }
        /// <summary>
        /// Writes the four root attributes and then ObjectType; every object subtype repeats this
        /// prefix before its own fields.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Optional attribute: null gives "$", derived gives "*", otherwise the value writes
            // itself.
            if(GlobalId == null) p21File.Write("$");
            else if(GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is the only reference field here and is written as "#" followed by the
            // target's instance number.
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
            // ObjectType is the fifth field, the one IfcObject adds to the inherited root
            // attributes.
            if(ObjectType == null) p21File.Write("$");
            else if(ObjectType.IsDerived) p21File.Write("*");
            else ObjectType.WriteToP21(p21File);
            // Five fields, for example "IFCOBJECT('0abc',#2,'Name',$,$)".
            p21File.Write(")");
        }
    }
} //IFC2X3
