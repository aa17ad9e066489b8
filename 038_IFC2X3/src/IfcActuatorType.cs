/*
 * Holds an actuator type entity and writes it as one positional record for an ISO 10303-21 (STEP)
 * file. WriteToP21 writes the nine attributes that the base type chain declares in their fixed
 * order, then appends PredefinedType as the tenth and last argument, so the argument order must
 * stay in step with the base types.
 */
using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    public class IfcActuatorType: IfcDistributionControlElementType {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// PredefinedType : IfcActuatorTypeEnum; Identifies the predefined types of an actuator element from which the type required may be set.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcActuatorTypeEnum  PredefinedType; 
        public IfcActuatorType() {
    
        }
        /// <summary>
        /// Writes NAME(args) with no leading instance id and no trailing semicolon; the runtime
        /// type name is used, so an instance of this class writes IFCACTUATORTYPE.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Each scalar attribute follows the same three-way rule: null gives $, a value flagged
            // IsDerived gives *, and anything else writes itself.
            if(GlobalId == null) p21File.Write("$");
            else if(GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is written as a reference to its instance number rather than inline, so
            // an EIN of 12 gives #12.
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
            if(ApplicableOccurrence == null) p21File.Write("$");
            else if(ApplicableOccurrence.IsDerived) p21File.Write("*");
            else ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // Both lists are written with no null or IsDerived check, unlike the scalar attributes
            // around them.
            HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if(Tag == null) p21File.Write("$");
            else if(Tag.IsDerived) p21File.Write("*");
            else Tag.WriteToP21(p21File);
            p21File.Write(",");
            if(ElementType == null) p21File.Write("$");
            else if(ElementType.IsDerived) p21File.Write("*");
            else ElementType.WriteToP21(p21File);
            p21File.Write(",");
            // This comes after ElementType because readers match arguments by position.
            if(PredefinedType == null) p21File.Write("$");
            else if(PredefinedType.IsDerived) p21File.Write("*");
            else PredefinedType.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
} //IFC2X3
