/*
 * Writes window panel properties as a Part 21 record: the upper-cased runtime type name and nine
 * attributes in parentheses, separated by eight commas. The inherited GlobalId, OwnerHistory, Name
 * and Description come first, then the five panel attributes. OwnerHistory and ShapeAspectStyle
 * refer to other instances and print as # followed by their EIN. The rest print through their own
 * writers, with $ for null and * for derived.
 */
namespace IFC2X3 {
    public class IfcWindowPanelProperties : IfcPropertySetDefinition {
        [EbInstanceModel.ImmediateAttribute] public IfcWindowPanelOperationEnum OperationType;
        [EbInstanceModel.ImmediateAttribute] public IfcWindowPanelPositionEnum PanelPosition;
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure FrameDepth;
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure FrameThickness;
        [EbInstanceModel.ImmediateAttribute] public IfcShapeAspect ShapeAspectStyle;

        /// <summary>
        /// Sets no field, so the five panel attributes write $ until they are assigned.
        /// </summary>
        public IfcWindowPanelProperties() { }

        public override void WriteToP21(System.IO.StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null)
                p21File.Write("$");
            else if (GlobalId.IsDerived)
                p21File.Write("*");
            else
                GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is written by reference: an EIN of 3 gives #3 in second position.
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
            // OperationType and PanelPosition are tested for null and IsDerived like the measures,
            // so either can come out as $ or *.
            if (OperationType == null)
                p21File.Write("$");
            else if (OperationType.IsDerived)
                p21File.Write("*");
            else
                OperationType.WriteToP21(p21File);
            p21File.Write(",");
            if (PanelPosition == null)
                p21File.Write("$");
            else if (PanelPosition.IsDerived)
                p21File.Write("*");
            else
                PanelPosition.WriteToP21(p21File);
            p21File.Write(",");
            // FrameDepth must stay before FrameThickness. Swapping these two writes would swap
            // their values in the output without any error.
            if (FrameDepth == null)
                p21File.Write("$");
            else if (FrameDepth.IsDerived)
                p21File.Write("*");
            else
                FrameDepth.WriteToP21(p21File);
            p21File.Write(",");
            if (FrameThickness == null)
                p21File.Write("$");
            else if (FrameThickness.IsDerived)
                p21File.Write("*");
            else
                FrameThickness.WriteToP21(p21File);
            p21File.Write(",");
            // ShapeAspectStyle is the final attribute and is also a reference. With an EIN of 20,
            // the record ends ,#20).
            if (ShapeAspectStyle == null)
                p21File.Write("$");
            else if (ShapeAspectStyle.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + ShapeAspectStyle.EIN);
            p21File.Write(")");
        }
    }
}
