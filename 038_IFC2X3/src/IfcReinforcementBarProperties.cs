/*
 * Writes reinforcement bar properties as a Part 21 record: the upper-cased runtime type name and
 * six attributes in parentheses, all declared here. Each field is $ when null, * when derived, or
 * written through its own writer, in declaration order.
 */
namespace IFC2X3 {
    public class IfcReinforcementBarProperties : EbInstanceModel.P21Instance {
        [EbInstanceModel.ImmediateAttribute] public IfcAreaMeasure TotalCrossSectionArea;
        [EbInstanceModel.ImmediateAttribute] public IfcLabel SteelGrade;
        [EbInstanceModel.ImmediateAttribute] public IfcReinforcingBarSurfaceEnum BarSurface;
        [EbInstanceModel.ImmediateAttribute] public IfcLengthMeasure EffectiveDepth;
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure NominalBarDiameter;
        [EbInstanceModel.ImmediateAttribute] public IfcCountMeasure BarCount;

        /// <summary>
        /// Sets no field, so a fresh instance writes $ for all six attributes:
        /// IFCREINFORCEMENTBARPROPERTIES($,$,$,$,$,$).
        /// </summary>
        public IfcReinforcementBarProperties() { }

        /// <summary>
        /// Position alone identifies each attribute, so the writes must keep this order. For
        /// example, EffectiveDepth is always fourth.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (TotalCrossSectionArea == null)
                p21File.Write("$");
            else if (TotalCrossSectionArea.IsDerived)
                p21File.Write("*");
            else
                TotalCrossSectionArea.WriteToP21(p21File);
            p21File.Write(",");
            if (SteelGrade == null)
                p21File.Write("$");
            else if (SteelGrade.IsDerived)
                p21File.Write("*");
            else
                SteelGrade.WriteToP21(p21File);
            p21File.Write(",");
            // BarSurface is tested and written the same way as the measures, so an unset surface
            // gives $ in third position.
            if (BarSurface == null)
                p21File.Write("$");
            else if (BarSurface.IsDerived)
                p21File.Write("*");
            else
                BarSurface.WriteToP21(p21File);
            p21File.Write(",");
            if (EffectiveDepth == null)
                p21File.Write("$");
            else if (EffectiveDepth.IsDerived)
                p21File.Write("*");
            else
                EffectiveDepth.WriteToP21(p21File);
            p21File.Write(",");
            if (NominalBarDiameter == null)
                p21File.Write("$");
            else if (NominalBarDiameter.IsDerived)
                p21File.Write("*");
            else
                NominalBarDiameter.WriteToP21(p21File);
            p21File.Write(",");
            // BarCount comes last. With every other attribute set and no count, the record ends
            // ,$).
            if (BarCount == null)
                p21File.Write("$");
            else if (BarCount.IsDerived)
                p21File.Write("*");
            else
                BarCount.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
