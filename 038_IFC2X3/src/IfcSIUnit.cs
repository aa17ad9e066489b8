/*
 * Serializes an SI unit as four slots: Dimensions by "#EIN" reference, then UnitType, Prefix and
 * Name inline. The constructors set up Dimensions so that it is written as "*".
 */
using System;
using System.IO;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifcmeasureresource/lexical/ifcsiunit.htm

namespace IFC2X3
{
    public class IfcSIUnit:IfcNamedUnit
    {
        public IfcSIUnit()
        {
        }
 
        public override void WriteToP21(StreamWriter p21File)
        {
             p21File.Write(this.GetType().Name.ToUpper());
             p21File.Write("(");
            if (this.Dimensions==null)p21File.Write("$"); else if (this.Dimensions.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.Dimensions.EIN);
            p21File.Write(",");
            if (this.UnitType==null)p21File.Write("$"); else if (this.UnitType.IsDerived) p21File.Write("*"); else this.UnitType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Prefix==null)p21File.Write("$"); else if (this.Prefix.IsDerived) p21File.Write("*"); else this.Prefix.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Name==null)p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
             p21File.Write(")");
        }
 		
 	
        [ImmediateAttribute]
        public IfcSIPrefix Prefix; // OPTIONAL
        [ImmediateAttribute]
        public IfcSIUnitName Name;
        /// <summary>
        /// Dimensions gets a new instance flagged IsDerived, so WriteToP21 prints "*" for it and
        /// never reads its EIN. Prefix stays null and prints "$". The result is
        /// "IFCSIUNIT(*,&lt;unit type&gt;,$,&lt;name&gt;)".
        /// </summary>
        public IfcSIUnit(IfcUnitEnum unitType,IfcSIUnitName name):base()
        {
            this.Dimensions = new IfcDimensionalExponents();
            this.Dimensions.IsDerived = true;
            this.UnitType = unitType;
            this.Name = name;
        }
        /// <summary>
        /// This overload matches the one above but also sets Prefix, so the third slot writes the
        /// prefix value where "$" would otherwise go.
        /// </summary>
        public IfcSIUnit(IfcUnitEnum unitType,IfcSIPrefix prefix,IfcSIUnitName name):base()
        {
            this.Dimensions = new IfcDimensionalExponents();
            this.Dimensions.IsDerived = true;
            this.UnitType = unitType;
            this.Prefix = prefix;
            this.Name = name;
        }
    }
    
} // end namespace
