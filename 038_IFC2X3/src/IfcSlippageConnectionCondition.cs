using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// The slippage connection-condition specifies linear offset values for the slippage of the structural connection of the real structural member and the calculation structural member. The slippage is not dependent on the direction of the forces as is the offset of the structural abstraction of a structural connection relative to its structural members.
    /// </summary>
    public class IfcSlippageConnectionCondition : IfcStructuralConnectionCondition
    {
        /// <summary>
        /// Value of the slippage in X-direction.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure SlippageX;
        /// <summary>
        /// Value of the slippage in Y-direction.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure SlippageY;
        /// <summary>
        /// Value of the slippage in Z-direction.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure SlippageZ;

        /// <summary>
        /// All three slippage values start null and are written as "$" unless set.
        /// </summary>
        public IfcSlippageConnectionCondition()
        { }

        /// <summary>
        /// Writes NAME(Name,SlippageX,SlippageY,SlippageZ); positions are fixed by the schema, so
        /// the field order must not change.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Name is the only inherited attribute; it comes first.
            if (this.Name == null)
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else
                this.Name.WriteToP21(p21File);
            
            p21File.Write(",");
            // A slippage of zero is still a set value and is written as a number, not "$".
            if (this.SlippageX == null)
                p21File.Write("$");
            else if (this.SlippageX.IsDerived)
                p21File.Write("*");
            else
                this.SlippageX.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.SlippageY == null)
                p21File.Write("$");
            else if (this.SlippageY.IsDerived)
                p21File.Write("*");
            else
                this.SlippageY.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.SlippageZ == null)
                p21File.Write("$");
            else if (this.SlippageZ.IsDerived)
                p21File.Write("*");
            else
                this.SlippageZ.WriteToP21(p21File);
            
            // The caller supplies the record terminator.
            p21File.Write(")");
        }
    }
}
