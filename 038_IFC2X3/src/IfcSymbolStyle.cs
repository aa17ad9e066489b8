using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcSymbolStyle
    //SUBTYPE OF(IfcPresentationStyle);
    //  	StyleOfSymbol  : IfcSymbolStyleSelect;
    //END_ENTITY;	
    public class IfcSymbolStyle : IfcPresentationStyle
    {
        [ImmediateAttribute]
        public IfcSymbolStyleSelect StyleOfSymbol;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcSymbolStyle() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            // A select wrapper is tested through its Value, so the wrapper itself must not be
            // null; only an empty Value writes "$".
            if (StyleOfSymbol.Value == null) p21File.Write("$");
            else if (StyleOfSymbol.Value.IsDerived) p21File.Write("*");
            else StyleOfSymbol.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
