/*
 * Writes a structural activity as a Part 21 record with nine slots. Seven slots come from the
 * product chain, then AppliedLoad and GlobalOrLocal follow. OwnerHistory, ObjectPlacement,
 * Representation and AppliedLoad are entity-valued and are written as "#" references. GlobalId,
 * Name, Description, ObjectType and GlobalOrLocal write their own text. The inverse
 * AssignedToStructuralItem is held on the object but never written.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcStructuralActivity
    //SUBTYPE OF(IfcProduct);
    //  	AppliedLoad      : IfcStructuralLoad;
    //  	GlobalOrLocal    : IfcGlobalOrLocalEnum;
    //	INVERSE
    //  	AssignedToStructuralItem : IfcRelConnectsStructuralActivity FOR RelatedStructuralActivity;
    //END_ENTITY; -- IfcStructuralActivity		
    public class IfcStructuralActivity : IfcProduct
    {
        /// <summary>
        /// AppliedLoad points to another entity, so it is written as "#" plus that load's EIN, not
        /// inline.
        /// </summary>
        [ImmediateAttribute]
        public IfcStructuralLoad AppliedLoad;
        [ImmediateAttribute]
        public IfcGlobalOrLocalEnum GlobalOrLocal;
        /// <summary>
        /// This inverse attribute is not written by WriteToP21, so the record has no slot for it.
        /// </summary>
        [InverseAttribute]
        public IfcRelConnectsStructuralActivity AssignedToStructuralItem;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcStructuralActivity() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // This class writes "IFCSTRUCTURALACTIVITY(" at the start of the record.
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
            if (ObjectPlacement == null) p21File.Write("$");
            else if (ObjectPlacement.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ObjectPlacement.EIN);
            p21File.Write(",");
            if (Representation == null) p21File.Write("$");
            else if (Representation.IsDerived) p21File.Write("*");
            else p21File.Write("#" + Representation.EIN);
            p21File.Write(",");
            // A load with EIN 7 produces "#7" here; an unset load produces "$".
            if (AppliedLoad == null) p21File.Write("$");
            else if (AppliedLoad.IsDerived) p21File.Write("*");
            else p21File.Write("#" + AppliedLoad.EIN);
            p21File.Write(",");
            // GlobalOrLocal is a value slot, so it writes its own text instead of a reference.
            if (GlobalOrLocal == null) p21File.Write("$");
            else if (GlobalOrLocal.IsDerived) p21File.Write("*");
            else GlobalOrLocal.WriteToP21(p21File);
            // The record closes right after GlobalOrLocal; it has eight commas and nine slots.
            p21File.Write(")");
        }
    }
}
