using System;
using System.Linq;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcOffsetCurve3D : IfcCurve
    {
        /// <summary>
            /// A bounded or unbounded curve.
        /// </summary>
            /// <remarks>
            ///The supertype curve is a subtype of the entity definition IfcGeometricRepresentationItem.
            ///Formal Propositions:
            ///WR1	:	The dimension of the curve shall be three.There is no corresponding explicit attribute(the dimension does not make sense with the base curve being a subtype of IfcCurve).
            ///</remarks>
        /// <summary>
            /// The offset distance measured from the basis curve.
            /// </summary>
            /// <remarks>
            /// The length unit used to measured the offset distance is controlled by IfcUnitAssignment.
            /// </remarks>
        /// <summary>
            /// Identifier valid for this curve only.
            /// </summary>
            /// <remarks>
            /// The value is TRUE for a curve without self intersection. The value is FALSE for a curve with self intersection.
            /// 
            /// Departures from IFC2x Edition2 Addendum1
            /// 1.	Reordering of attribute list, the attribute Distance is moved ahead of the SelfIntersect flag.For IFC2x interfaces the order is maintained.
            /// NOTE  The ordering is chosen to be consistent with 2D offset curve.
            /// </remarks>
        /// <summary>
            /// Rationale for change in IFC2x Edition2 
            ///Derivation of the curve is not straight forward due to 3D vector representation. To eliminate guess work about direction of the sweep the RefDiraction attribute has
            ///1.	been introduced. 
            ///2.	Presentation of curve derivation is revised to accomodate this change for IFc2x
            /// </summary>
            /// <remarks>
            ///</remarks>
        /// <summary>
            /// Version Information
        /// </summary>
            /// <remarks>
            ///Supertype curve introduced in IFC2x edition 2.
            /// Attribute RefDirection introduced in IFC2x edition 2.
            /// </remarks>
        [ImmediateAttribute()]
        public IfcCurve BasisCurve;
        [ImmediateAttribute()]
        public IfcLengthMeasure Distance;
        [ImmediateAttribute()]
        public LOGICAL SelfIntersect;
        [ImmediateAttribute()]
        public IfcDirection RefDirection;



        public IfcOffsetCurve3D()
        {

        }
        /// <summary>
        /// Writes four attributes in schema order: BasisCurve, Distance, SelfIntersect, then
        /// RefDirection. Distance comes before SelfIntersect, which matches the 2D offset curve.
        /// RefDirection comes last.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // The basis curve is another record, so it is written as a "#" reference. A null gives
            // "$" and a derived value gives "*".
            if (BasisCurve == null)
                    p21File.Write("$");
                else if (BasisCurve.IsDerived) p21File.Write("*");
                else p21File.Write("#" + BasisCurve.EIN);
            p21File.Write(",");
            // Distance and SelfIntersect write their own literal values inline, with no "#".
            if (Distance == null)
                    p21File.Write("$");
                else if (Distance.IsDerived) p21File.Write("*");
                else Distance.WriteToP21( p21File);
            p21File.Write(",");
            if (SelfIntersect == null)
                    p21File.Write("$");
                else if (SelfIntersect.IsDerived) p21File.Write("*");
                else SelfIntersect.WriteToP21( p21File);
            p21File.Write(",");
            // RefDirection is a reference to a direction record. A null is written as "$", so the
            // record still has four slots.
            if (RefDirection == null)
                    p21File.Write("$");
                else if (RefDirection.IsDerived) p21File.Write("*");
                else p21File.Write("#" + RefDirection.EIN);
            p21File.Write(")");
        }
    }
}
