using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <summary>
    /// Common supertype for a families of control distribution elemetns, such as sensors or a controller of a certain type that is associated with multiple occurances. It gathers the attributes that are shared by ocurrances of the supertype.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// Effectively the family (supertype) of specific control components defining those attributes that are shared amongst all instances.<br/>
    /// <br/>
    /// NOTE: The following subtypes are derived from IfcDistributionControlElementType: IfcAlarmType, IfcControllerType, IfcFlowInstrumentType, IfcProtectiveDeviceTrippingUnitType, IfcSensorType, IfcActuatorType, IfcUnitaryControlElementType<br/>
    /// HISTORY: New Entity of IFC Release 2x<br/>
    /// </remarks>
    public class IfcDistributionControlElementType: IfcDistributionElementType {
        /// <summary>
        /// No attributes of its own; it inherits the nine fields of the element type.
        /// </summary>
        public IfcDistributionControlElementType() {
    
        }
        /// <summary>
        /// Writes nine fields in schema order; subtypes override this and append their own fields
        /// after ElementType.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Optional attribute: null is "$", derived is "*", otherwise the value.
            if(GlobalId == null) p21File.Write("$");
            else if(GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is written as "#" plus the referenced record's instance number.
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
            // The HasPropertySets list is written unguarded, so it must not be null at write time.
            HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            // RepresentationMaps is also written unguarded and must be set.
            RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if(Tag == null) p21File.Write("$");
            else if(Tag.IsDerived) p21File.Write("*");
            else Tag.WriteToP21(p21File);
            p21File.Write(",");
            // ElementType is the last field here; subclasses such as IfcActuatorType place their
            // extra field after it.
            if(ElementType == null) p21File.Write("$");
            else if(ElementType.IsDerived) p21File.Write("*");
            else ElementType.WriteToP21(p21File);
            // For example "IFCDISTRIBUTIONCONTROLELEMENTTYPE($,#2,$,$,$,$,$,$,$)" when only the
            // owner history is set.
            p21File.Write(")");
        }
    }
} //IFC2X3
