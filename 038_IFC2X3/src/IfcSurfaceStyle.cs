using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcSurfaceStyle
    //SUBTYPE OF(IfcPresentationStyle);
    //  	Side        : IfcSurfaceSide;
    //  	Styles      : SET[1:?] OF IfcSurfaceStyleElementSelect;
    //END_ENTITY;	
    public class IfcSurfaceStyle : IfcPresentationStyle
    {
        [ImmediateAttribute]
        public IfcSurfaceSide Side;
        [ImmediateAttribute]
        public List<IfcSurfaceStyleElementSelect> Styles;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcSurfaceStyle() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            // Name comes first because it is inherited from IfcPresentationStyle, and the field
            // order must match the schema with supertype attributes leading.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            // Null is written as "$" (unset) and a derived value as "*"; only otherwise is the
            // value itself serialised.
            if (Side == null) p21File.Write("$");
            else if (Side.IsDerived) p21File.Write("*");
            else Side.WriteToP21(p21File);
            p21File.Write(",");
            Styles.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
