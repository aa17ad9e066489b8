using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcPropertyDefinition ABSTRACT
    //SUBTYPE OF(IfcRoot);
    //	INVERSE
    //  	HasAssociations : SET[0:?] OF IfcRelAssociates FOR RelatedDefinitions;
    //END_ENTITY; -- IfcPropertyDefinition		
    public class IfcPropertyDefinition : IfcRoot
    {
        /// <summary>
        /// HasAssociations is an inverse link and is never written; it comes from IfcRelAssociates
        /// records that name this definition.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelAssociates> HasAssociations;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcPropertyDefinition() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The four fields are those of IfcRoot, in schema order, with OwnerHistory as a "#EIN"
            // reference.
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
            p21File.Write(")");
        }
    }
}
