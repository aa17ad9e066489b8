using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcPresentationStyleAssignment;
    //  	Styles : SET[1:?] OF IfcPresentationStyleSelect;
    //END_ENTITY;		
    public class IfcPresentationStyleAssignment : P21Instance
    {
        [ImmediateAttribute]
        public List<IfcPresentationStyleSelect> Styles;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcPresentationStyleAssignment() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // This entity has no supertype attributes, so the record holds the Styles list alone.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The schema asks for a set of at least one, and an empty list is still written
            // unchecked.
            Styles.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
