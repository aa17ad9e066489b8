/*
 * Writes a monetary unit as a single-slot entity, "IFCMONETARYUNIT(" plus the Currency slot and
 * ")", using the null "$" and derived "*" rule.
 */
using System;
using System.IO;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifcmeasureresource/lexical/ifcmonetaryunit.htm

namespace IFC2X3
{
    public class IfcMonetaryUnit:P21Instance
    {
        public IfcMonetaryUnit()
        {
        }
 
        public override void WriteToP21(StreamWriter p21File)
        {
             p21File.Write(this.GetType().Name.ToUpper());
             p21File.Write("(");
            // A null Currency yields "IFCMONETARYUNIT($)".
            if (this.Currency==null)p21File.Write("$"); else if (this.Currency.IsDerived) p21File.Write("*"); else this.Currency.WriteToP21(p21File);
             p21File.Write(")");
        }
 		
 	
        [ImmediateAttribute]
        public IfcCurrencyEnum Currency;
    }
    
} // end namespace
