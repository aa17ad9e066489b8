using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDerivedUnit : P21Instance
    {
        /// <summary>
            /// A derived unit is a unit composed of other units
            /// </summary>
            /// <remarks>
            /// This entity is both a schema data type and an implementable entity. As a schema data type it serves as a parent type for each specific type of derived 
            /// unit (like acceleration). It is used as such when supplying a generic derived unit along with its list of IfcDerivedUnitElements (see example of usage at 
            /// IfcDerivedUnitElement).
            /// 
            /// As an implementable entity it can be used to instantiate a derived unit with the UserDefinedType type label.
            /// 
            /// This entity can be subtyped by computationally liked types which then communicate the defining relationships for each of the derived units.  The number of 
            /// computational subtypes is anticipated to be large. However, this entity can be directly instantiated, where it defines and identifies an expression for the 
            /// derived unit.
            /// </remarks>
        [ImmediateAttribute()]
        public List<IfcDerivedUnitElement> Elements;
        [ImmediateAttribute()]
        public IfcDerivedUnitEnum UnitType;
        [ImmediateAttribute()]
        public IfcLabel UserDefinedType;



        public IfcDerivedUnit()
        {

        }
        /// <summary>
        /// Writes Elements, UnitType and UserDefinedType in that order.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // The Elements list is written without any null check. The list writer writes a null
            // list as "$".
            Elements.WriteToP21( p21File);
            p21File.Write(",");
            // UnitType and UserDefinedType write their values inline. A null becomes "$" and a
            // derived value becomes "*".
            if (UnitType == null)
                    p21File.Write("$");
                else if (UnitType.IsDerived) p21File.Write("*");
                else UnitType.WriteToP21( p21File);
            p21File.Write(",");
            if (UserDefinedType == null)
                    p21File.Write("$");
                else if (UserDefinedType.IsDerived) p21File.Write("*");
                else UserDefinedType.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
