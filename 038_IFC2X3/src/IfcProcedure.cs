/*
 * Writes a procedure as a Part 21 record with eight slots. The first five are inherited from the
 * root and object chain: GlobalId, OwnerHistory, Name, Description and ObjectType. ProcedureID,
 * ProcedureType and UserDefinedProcedureType follow them in schema order. Plain values write their
 * own text and the owner history is written as a reference. Unset or derived values become "$" or
 * "*".
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcProcedure
    //SUBTYPE OF(IfcProcess);
    //  	ProcedureID      : IfcIdentifier;
    //  	ProcedureType    : IfcProcedureTypeEnum;
    //  	UserDefinedProcedureType : OPTIONAL IfcLabel;
    //WHERE
    //  	CorrectType : ((ProcedureType <> IfcProcedureTypeEnum.USERDEFINED) OR ((ProcedureType = IfcProcedureTypeEnum.USERDEFINED) = EXISTS(SELF\IfcProcedure.UserDefinedProcedureType)));
    //END_ENTITY;	
    public class IfcProcedure : IfcProcess
    {
        [ImmediateAttribute]
        public IfcIdentifier ProcedureID;
        [ImmediateAttribute]
        public IfcProcedureTypeEnum ProcedureType;
        [ImmediateAttribute]
        public IfcLabel UserDefinedProcedureType;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcProcedure() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // Using the runtime type name means this class writes "IFCPROCEDURE(" at the start of
            // the record.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null) p21File.Write("$");
            else if (GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is another entity, so it is written as a reference rather than inline:
            // an EIN of 12 gives "#12".
            if (OwnerHistory == null) p21File.Write("$");
            else if (OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#" + OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null) p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if (ObjectType == null) p21File.Write("$");
            else if (ObjectType.IsDerived) p21File.Write("*");
            else ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            // ProcedureID, ProcedureType and the user-defined label each go through the same null,
            // derived and value check, one slot each.
            if (ProcedureID == null) p21File.Write("$");
            else if (ProcedureID.IsDerived) p21File.Write("*");
            else ProcedureID.WriteToP21(p21File);
            p21File.Write(",");
            if (ProcedureType == null) p21File.Write("$");
            else if (ProcedureType.IsDerived) p21File.Write("*");
            else ProcedureType.WriteToP21(p21File);
            p21File.Write(",");
            // UserDefinedProcedureType is optional in the schema, so "$" is a valid output for
            // this last slot.
            if (UserDefinedProcedureType == null) p21File.Write("$");
            else if (UserDefinedProcedureType.IsDerived) p21File.Write("*");
            else UserDefinedProcedureType.WriteToP21(p21File);
            // With the user-defined type unset, the record ends "...,$)".
            p21File.Write(")");
        }
    }
}
