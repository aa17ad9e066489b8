using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDefinedSymbol : IfcGeometricRepresentationItem
    {
        /// <summary>
            /// Graphic symbol. Symbol consists of curves and closed profiles. A filling color for symbol area can be applied, also called pre-defined marker.
            /// </summary>
        [ImmediateAttribute()]
        public IfcDefinedSymbolSelect Definition;
        [ImmediateAttribute()]
        public IfcCartesianTransformationOperator2D Target;



        public IfcDefinedSymbol()
        {

        }
        /// <summary>
        /// Writes the Definition select and then the Target reference.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // Definition is a select wrapper, so its Value is tested. A null wrapper throws.
            if (Definition.Value == null)
                    p21File.Write("$");
                else if (Definition.Value.IsDerived) p21File.Write("*");
                else Definition.WriteToP21( p21File);
            p21File.Write(",");
            // Target is written as "#" plus the EIN of the operator record.
            if (Target == null)
                    p21File.Write("$");
                else if (Target.IsDerived) p21File.Write("*");
                else p21File.Write("#" + Target.EIN);
            p21File.Write(")");
        }
    }
}
