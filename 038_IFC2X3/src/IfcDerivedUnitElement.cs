using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDerivedUnitElement : P21Instance
    {
        /// <summary>
            /// Sub type of individual units and exponent for representation of compound unit and the meaning of the units.
            /// </summary>
            /// <remarks>
            /// In this specification, SI based units are identified as subtypes of the generic Unit entity.  a parent type for each specific type of derived unit 
            /// (like acceleration). It is used as such when supplying a generic derived unit along with its list of IfcDerivedUnitElements.
            /// 
            /// This entity can be subtyped by computationally liked types which then communicate the defining relationships for each of the derived units.  The number of
            /// computational subtypes is anticipated to be large. However, this entity can be directly instantiated, where it defines and identifies an expression for the 
            /// derived unit.
            /// </remarks>
        [ImmediateAttribute()]
        public IfcNamedUnit Unit;
        [ImmediateAttribute()]
        public INTEGER Exponent;



        public IfcDerivedUnitElement()
        {

        }
        /// <summary>
        /// Writes the Unit reference and then the Exponent.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // Unit is a separate record and is written as "#" plus its EIN.
            if (Unit == null)
                    p21File.Write("$");
                else if (Unit.IsDerived) p21File.Write("*");
                else p21File.Write("#" + Unit.EIN);
            p21File.Write(",");
            // The exponent is an INTEGER written inline. A null becomes "$" rather than a default
            // such as 1.
            if (Exponent == null)
                    p21File.Write("$");
                else if (Exponent.IsDerived) p21File.Write("*");
                else Exponent.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
