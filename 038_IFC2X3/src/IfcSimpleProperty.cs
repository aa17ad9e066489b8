using System.IO;

namespace IFC2X3
{
    //ENTITY IfcSimpleProperty ABSTRACT
    //SUBTYPE OF(IfcProperty);
    //END_ENTITY;
    public class IfcSimpleProperty : IfcProperty
    {
        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcSimpleProperty() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // This type is abstract in the schema, yet it still writes its inherited Name and
            // Description so that subclasses without an override produce a valid prefix.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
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
