using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <summary>
    /// An actor that can be assigned an occupancy.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// Instance of occupants. The IfcOccupant allows the instantiation of occupant objects, such as personnel, equipment or other occupants, to be associated with a building or a space.<br/>
    /// <br/>
    /// HISTORY: New Entity in IFC Release 2x<br/>
    /// </remarks>
    public class IfcOccupant: IfcActor {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// PredefinedType : IfcOccupantTypeEnum; Type of occupant.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public IfcOccupantTypeEnum PredefinedType; 
        /// <summary>
        /// PredefinedType and all inherited attributes start null or default until set.
        /// </summary>
        public IfcOccupant() {
    
        }
        /// <summary>
        /// Writes the six actor fields, then PredefinedType as the seventh.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            if(GlobalId == null) p21File.Write("$");
            else if(GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is written as a reference: "#" plus the instance number.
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
            // TheActor is a select, so null and derived are tested on its Value; the whole select
            // is written otherwise.
            if(TheActor.Value == null) p21File.Write("$");
            else if(TheActor.Value.IsDerived) p21File.Write("*");
            else TheActor.WriteToP21(p21File);
            p21File.Write(",");
            // PredefinedType comes last because this class adds it below IfcActor.
            if(PredefinedType == null) p21File.Write("$");
            else if(PredefinedType.IsDerived) p21File.Write("*");
            else PredefinedType.WriteToP21(p21File);
            // For example "IFCOCCUPANT($,#2,$,$,$,#7,.TENANT.)".
            p21File.Write(")");
        }
    }
} //IFC2X3
