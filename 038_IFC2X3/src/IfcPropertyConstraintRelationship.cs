using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcPropertyConstraintRelationship;
    //  	RelatingConstraint : IfcConstraint;
    //  	RelatedProperties  : SET[1:?] OF IfcProperty;
    //  	Name               : OPTIONAL IfcLabel;
    //  	Description        : OPTIONAL IfcText;
    //END_ENTITY;	
    public class IfcPropertyConstraintRelationship : P21Instance
    {
        [ImmediateAttribute]
        public IfcConstraint RelatingConstraint;
        [ImmediateAttribute]
        public List<IfcProperty> RelatedProperties;
        [ImmediateAttribute]
        public IfcLabel Name;
        [ImmediateAttribute]
        public IfcText Description;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcPropertyConstraintRelationship() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // This entity has no supertype, so RelatingConstraint is the first field; it is
            // written as a "#EIN" reference.
            if (RelatingConstraint == null) p21File.Write("$");
            else if (RelatingConstraint.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingConstraint.EIN);
            p21File.Write(",");
            // RelatedProperties has no null guard; the schema asks for at least one property.
            RelatedProperties.WriteToP21(p21File);
            p21File.Write(",");
            // Name and Description are declared on this class and are optional, so null writes
            // "$".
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
