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
    /// Entity that actively operates or controls within a system or one of its sub-systems.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// IfcActor is a term associated with the dynamic description of a system operation. The actor is taken to mean an entity that actively operates within a system or one of its sub-systems. IfcActor can be a provider, an operator, or an end user. They are typically actors in construction and maintenance work.<br/>
    /// <br/>
    /// HISTORY: New Entity in IFC2x.<br/>
    /// <br/>
    /// <strong>Formal Propositions</strong><br/>
    /// <table class="formaldefs">
    ///   <tr>
    ///     <td><strong>Name</strong></td>
    ///     <td><strong>Description</strong></td>
    ///   </tr>
    ///   <tr>
    ///     <td>MustBeAssigned</td>
    ///     <td>An IfcActor must be assigned to an actor.</td>
    ///   </tr>
    /// </table>
    /// </remarks>
    public class IfcActor: IfcObject {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// TheActor : IfcActorSelect; Actual description of the actor as person, organization or person and organization.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcActorSelect    TheActor; 
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// IsActingUpon : SET [0:?] OF IfcRelAssignsToActor FOR RelatingActor;<br/>
        /// </remarks>
        [InverseAttribute]
        public List<IfcRelAssignsToActor> IsActingUpon;
        /// <summary>
        /// TheActor starts as its default select value and IsActingUpon starts null; the inverse
        /// list is never written.
        /// </summary>
        public IfcActor() {
    
        }
        /// <summary>
        /// Writes the five object attributes, then TheActor as the sixth field.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Optional attribute: null is "$", derived is "*", otherwise its own text.
            if(GlobalId == null) p21File.Write("$");
            else if(GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // A reference field: written as "#" plus the target's instance number, never inline.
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
            // TheActor is a select, so the unset and derived tests look at its Value, not at the
            // select itself; the select is then written as a whole.
            if(TheActor.Value == null) p21File.Write("$");
            else if(TheActor.Value.IsDerived) p21File.Write("*");
            else TheActor.WriteToP21(p21File);
            // An actor record therefore has six fields, for example "IFCACTOR($,#2,$,$,$,#7)".
            p21File.Write(")");
        }
    }
} //IFC2X3
