using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcStructuralItem ABSTRACT
    //SUBTYPE OF(IfcProduct);
    //	INVERSE
    //  	AssignedStructuralActivity : SET[0:?] OF IfcRelConnectsStructuralActivity FOR RelatingElement;
    //END_ENTITY; -- IfcStructuralItem		
    public class IfcStructuralItem : IfcProduct
    {
        [InverseAttribute]
        public List<IfcRelConnectsStructuralActivity> AssignedStructuralActivity;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcStructuralItem() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // Only the inherited IfcProduct fields are written; AssignedStructuralActivity is
            // inverse and not part of the record.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Every field follows the same pattern: "$" for null, "*" for derived, otherwise the
            // value or a "#EIN" reference.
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
            p21File.Write(")");
        }
    }
}
