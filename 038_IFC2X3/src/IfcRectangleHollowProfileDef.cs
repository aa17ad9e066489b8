/*
 * Writes a hollow rectangle profile as a Part 21 record: the upper-cased runtime type name and
 * eight attributes in parentheses. The five inherited rectangle attributes come first, then the
 * wall thickness and the two fillet radii. Plain values print through their own writer. Position
 * links to another instance, so it prints as # followed by that instance's EIN.
 */
namespace IFC2X3 {
    public class IfcRectangleHollowProfileDef : IfcRectangleProfileDef {
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure WallThickness;
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure InnerFilletRadius;
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure OuterFilletRadius;

        /// <summary>
        /// Sets no field, so any of this class's three attributes left unassigned is written as $.
        /// </summary>
        public IfcRectangleHollowProfileDef() { }

        /// <summary>
        /// Each attribute's position in the record is set only by the order of these writes. Moving
        /// one block would shift every attribute after it.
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
            // Position is written by number rather than inline: an instance whose EIN is 12
            // appears as #12.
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
            if (WallThickness == null)
                p21File.Write("$");
            else if (WallThickness.IsDerived)
                p21File.Write("*");
            else
                WallThickness.WriteToP21(p21File);
            // Each radius is checked on its own. If neither fillet radius is set, the record
            // closes with ,$,$).
            p21File.Write(",");
            if (InnerFilletRadius == null)
                p21File.Write("$");
            else if (InnerFilletRadius.IsDerived)
                p21File.Write("*");
            else
                InnerFilletRadius.WriteToP21(p21File);
            p21File.Write(",");
            if (OuterFilletRadius == null)
                p21File.Write("$");
            else if (OuterFilletRadius.IsDerived)
                p21File.Write("*");
            else
                OuterFilletRadius.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
