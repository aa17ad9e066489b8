/*
 * Writes a reinforcing bar as a Part 21 record: the upper-cased runtime type name and fourteen
 * attributes in parentheses, separated by thirteen commas. The first nine, GlobalId through
 * SteelGrade, are inherited, and the last five are declared here. OwnerHistory, ObjectPlacement
 * and Representation refer to other instances and print as # followed by that instance's EIN. The
 * rest print through their own writers. Any attribute is $ when null and * when derived.
 */
namespace IFC2X3 {
    public class IfcReinforcingBar : IfcReinforcingElement {
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure NominalDiameter;
        [EbInstanceModel.ImmediateAttribute] public IfcAreaMeasure CrossSectionArea;
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure BarLength;
        [EbInstanceModel.ImmediateAttribute] public IfcReinforcingBarRoleEnum BarRole;
        [EbInstanceModel.ImmediateAttribute] public IfcReinforcingBarSurfaceEnum BarSurface;

        /// <summary>
        /// Sets no field, so the five bar attributes stay unassigned and write $ until set.
        /// </summary>
        public IfcReinforcingBar() { }

        public override void WriteToP21(System.IO.StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // GlobalId is written inline through its own writer, unlike the instance references
            // below it.
            if (GlobalId == null)
                p21File.Write("$");
            else if (GlobalId.IsDerived)
                p21File.Write("*");
            else
                GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is written by reference, not inline. An owner history whose EIN is 7
            // appears as #7.
            if (OwnerHistory == null)
                p21File.Write("$");
            else if (OwnerHistory.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
                p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived)
                p21File.Write("*");
            else
                Description.WriteToP21(p21File);
            p21File.Write(",");
            if (ObjectType == null)
                p21File.Write("$");
            else if (ObjectType.IsDerived)
                p21File.Write("*");
            else
                ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            // ObjectPlacement and Representation follow the same reference rule, so only their EIN
            // values go into this record, not their contents.
            if (ObjectPlacement == null)
                p21File.Write("$");
            else if (ObjectPlacement.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + ObjectPlacement.EIN);
            p21File.Write(",");
            if (Representation == null)
                p21File.Write("$");
            else if (Representation.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + Representation.EIN);
            p21File.Write(",");
            if (Tag == null)
                p21File.Write("$");
            else if (Tag.IsDerived)
                p21File.Write("*");
            else
                Tag.WriteToP21(p21File);
            p21File.Write(",");
            // SteelGrade is the last inherited attribute and sits ninth. NominalDiameter starts
            // this class's own block in tenth place.
            if (SteelGrade == null)
                p21File.Write("$");
            else if (SteelGrade.IsDerived)
                p21File.Write("*");
            else
                SteelGrade.WriteToP21(p21File);
            p21File.Write(",");
            if (NominalDiameter == null)
                p21File.Write("$");
            else if (NominalDiameter.IsDerived)
                p21File.Write("*");
            else
                NominalDiameter.WriteToP21(p21File);
            p21File.Write(",");
            if (CrossSectionArea == null)
                p21File.Write("$");
            else if (CrossSectionArea.IsDerived)
                p21File.Write("*");
            else
                CrossSectionArea.WriteToP21(p21File);
            p21File.Write(",");
            if (BarLength == null)
                p21File.Write("$");
            else if (BarLength.IsDerived)
                p21File.Write("*");
            else
                BarLength.WriteToP21(p21File);
            p21File.Write(",");
            // BarRole and BarSurface are tested for null and IsDerived like the measures, so
            // either can be left unset and write $.
            if (BarRole == null)
                p21File.Write("$");
            else if (BarRole.IsDerived)
                p21File.Write("*");
            else
                BarRole.WriteToP21(p21File);
            p21File.Write(",");
            if (BarSurface == null)
                p21File.Write("$");
            else if (BarSurface.IsDerived)
                p21File.Write("*");
            else
                BarSurface.WriteToP21(p21File);
            // The closing parenthesis is always written. With only BarSurface unset, the record
            // ends ,$).
            p21File.Write(")");
        }
    }
}
