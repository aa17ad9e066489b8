/*
 * Writes a two-direction repeat factor as two slots. The inherited RepeatFactor and
 * SecondRepeatFactor both go out as "#EIN" vector references.
 */
using System;
using System.IO;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifcparamresource/lexical/ifctwodirectionrepeatfactor.htm

namespace IFC2X3
{
    public class IfcTwoDirectionRepeatFactor:IfcOneDirectionRepeatFactor
    {
        public IfcTwoDirectionRepeatFactor()
        {
        }
 
        public override void WriteToP21(StreamWriter p21File)
        {
             p21File.Write(this.GetType().Name.ToUpper());
             p21File.Write("(");
            // For vectors with EINs 3 and 4, the output is "IFCTWODIRECTIONREPEATFACTOR(#3,#4)". A
            // derived vector writes "*".
            if (this.RepeatFactor==null)p21File.Write("$"); else if (this.RepeatFactor.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.RepeatFactor.EIN);
            p21File.Write(",");
            if (this.SecondRepeatFactor==null)p21File.Write("$"); else if (this.SecondRepeatFactor.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.SecondRepeatFactor.EIN);
             p21File.Write(")");
        }
 		
 	
        [ImmediateAttribute]
        public IfcVector SecondRepeatFactor;
    }
    
} // end namespace
