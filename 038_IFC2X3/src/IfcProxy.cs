/*
 * Writes a proxy product as a Part 21 record with nine slots. Seven slots come from the product
 * chain and then ProxyType and Tag follow. OwnerHistory, ObjectPlacement and Representation are
 * entity-valued, so they are written as "#" references. The other slots write their own text. An
 * unset value gives "$" and a value marked derived gives "*".
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcProxy
    //SUBTYPE OF(IfcProduct);
    //  	ProxyType        : IfcObjectTypeEnum;
    //  	Tag              : OPTIONAL IfcLabel;
    //END_ENTITY;	
    public class IfcProxy : IfcProduct
    {
        [ImmediateAttribute]
        public IfcObjectTypeEnum ProxyType;
        [ImmediateAttribute]
        public IfcLabel Tag;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcProxy() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // This class writes "IFCPROXY(" at the start of the record.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null) p21File.Write("$");
            else if (GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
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
            // Placement and representation are referenced by "#" and their EIN, not nested. The
            // referenced instances need their own records in the same file for the link to
            // resolve.
            if (ObjectPlacement == null) p21File.Write("$");
            else if (ObjectPlacement.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ObjectPlacement.EIN);
            p21File.Write(",");
            if (Representation == null) p21File.Write("$");
            else if (Representation.IsDerived) p21File.Write("*");
            else p21File.Write("#" + Representation.EIN);
            p21File.Write(",");
            // ProxyType is checked for null and IsDerived like the other slots, then writes
            // itself.
            if (ProxyType == null) p21File.Write("$");
            else if (ProxyType.IsDerived) p21File.Write("*");
            else ProxyType.WriteToP21(p21File);
            p21File.Write(",");
            // Tag is optional in the schema, so a proxy without a tag ends "...,$)".
            if (Tag == null) p21File.Write("$");
            else if (Tag.IsDerived) p21File.Write("*");
            else Tag.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
