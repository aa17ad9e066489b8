/*
 * Holds the seven exponents of a physical unit's dimensions and writes them as one Part 21 entity.
 * Each exponent is an INTEGER object that stays null until assigned. WriteToP21 emits all seven in
 * declared order inside parentheses after the upper-cased runtime type name. Each prints as "$"
 * when null, "*" when derived, or its own text otherwise. Only position identifies each exponent
 * in the output.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcDimensionalExponents : P21Instance
    {
    
        /// <summary>
        /// Every exponent starts null, so a fresh instance writes
        /// "IFCDIMENSIONALEXPONENTS($,$,$,$,$,$,$)" until its fields are assigned.
        /// </summary>
        [ImmediateAttribute] 
        public INTEGER LengthExponent = null;    /*1*/ 
        [ImmediateAttribute] 
        public INTEGER MassExponent = null;    /*1*/ 
        [ImmediateAttribute] 
        public INTEGER TimeExponent = null;    /*1*/ 
        [ImmediateAttribute] 
        public INTEGER ElectricCurrentExponent = null;    /*1*/ 
        [ImmediateAttribute] 
        public INTEGER ThermodynamicTemperatureExponent = null;    /*1*/ 
        [ImmediateAttribute] 
        public INTEGER AmountOfSubstanceExponent = null;    /*1*/ 
        [ImmediateAttribute] 
        public INTEGER LuminousIntensityExponent = null;    /*1*/ 

    
        public IfcDimensionalExponents() : base() { }

        /// <summary>
        /// The seven values carry no names in the output, so the write order alone fixes their
        /// meaning. Swapping two of these blocks would silently exchange which exponent a reader
        /// sees.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (LengthExponent == null) p21File.Write("$"); //Optional
            else if (LengthExponent.IsDerived) p21File.Write("*"); //Derived
            else LengthExponent.WriteToP21(p21File);
            p21File.Write(",");
            if (MassExponent == null) p21File.Write("$"); //Optional
            else if (MassExponent.IsDerived) p21File.Write("*"); //Derived
            else MassExponent.WriteToP21(p21File);
            p21File.Write(",");
            if (TimeExponent == null) p21File.Write("$"); //Optional
            else if (TimeExponent.IsDerived) p21File.Write("*"); //Derived
            else TimeExponent.WriteToP21(p21File);
            p21File.Write(",");
            if (ElectricCurrentExponent == null) p21File.Write("$"); //Optional
            else if (ElectricCurrentExponent.IsDerived) p21File.Write("*"); //Derived
            else ElectricCurrentExponent.WriteToP21(p21File);
            p21File.Write(",");
            if (ThermodynamicTemperatureExponent == null) p21File.Write("$"); //Optional
            else if (ThermodynamicTemperatureExponent.IsDerived) p21File.Write("*"); //Derived
            else ThermodynamicTemperatureExponent.WriteToP21(p21File);
            p21File.Write(",");
            if (AmountOfSubstanceExponent == null) p21File.Write("$"); //Optional
            else if (AmountOfSubstanceExponent.IsDerived) p21File.Write("*"); //Derived
            else AmountOfSubstanceExponent.WriteToP21(p21File);
            p21File.Write(",");
            // LuminousIntensityExponent is the seventh and last value, so only the closing
            // parenthesis follows it.
            if (LuminousIntensityExponent == null) p21File.Write("$"); //Optional
            else if (LuminousIntensityExponent.IsDerived) p21File.Write("*"); //Derived
            else LuminousIntensityExponent.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
