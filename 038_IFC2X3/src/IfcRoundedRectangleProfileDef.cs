/*
 * Writes a rounded rectangle profile as a Part 21 record: the upper-cased runtime type name and
 * six attributes in parentheses. The five inherited rectangle attributes come first, followed by
 * RoundingRadius. Each is $ when absent, * when derived, or its own text.
 */
namespace IFC2X3 {
    public class IfcRoundedRectangleProfileDef : IfcRectangleProfileDef {
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure RoundingRadius;

        /// <summary>
        /// Sets no field, so RoundingRadius writes $ until it is assigned.
        /// </summary>
        public IfcRoundedRectangleProfileDef() { }

        /// <summary>
        /// The order is positional: RoundingRadius must stay sixth, after YDim, or it would be read
        /// as a different attribute.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (ProfileType == null)
                p21File.Write("$");
            else if (ProfileType.IsDerived)
                p21File.Write("*");
            else
                ProfileType.WriteToP21(p21File);
            p21File.Write(",");
            if (ProfileName == null)
                p21File.Write("$");
            else if (ProfileName.IsDerived)
                p21File.Write("*");
            else
                ProfileName.WriteToP21(p21File);
            p21File.Write(",");
            // Position refers to another instance, so it is written as # followed by that
            // instance's EIN instead of inline.
            if (Position == null)
                p21File.Write("$");
            else if (Position.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + Position.EIN);
            p21File.Write(",");
            if (XDim == null)
                p21File.Write("$");
            else if (XDim.IsDerived)
                p21File.Write("*");
            else
                XDim.WriteToP21(p21File);
            p21File.Write(",");
            if (YDim == null)
                p21File.Write("$");
            else if (YDim.IsDerived)
                p21File.Write("*");
            else
                YDim.WriteToP21(p21File);
            p21File.Write(",");
            // RoundingRadius is the only attribute declared in this class. If it is left unset,
            // the record ends ,$).
            if (RoundingRadius == null)
                p21File.Write("$");
            else if (RoundingRadius.IsDerived)
                p21File.Write("*");
            else
                RoundingRadius.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
