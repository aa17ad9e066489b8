/*
 * Writes an air terminal type as one STEP Part 21 instance record. The layout matches
 * IfcFlowTerminalType's record with PredefinedType appended as a tenth value. Part 21 readers bind
 * attributes by position, so adding, removing or reordering any Write call here shifts every later
 * value onto the wrong attribute.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcAirTerminalType : IfcFlowTerminalType
    {

        /// <summary>
        /// Only value this class adds to the record; it is emitted last, after ElementType.
        /// </summary>
        [ImmediateAttribute]
        public IfcAirTerminalTypeEnum PredefinedType;

        public IfcAirTerminalType() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) 
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else 
                this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is written as a reference, # plus its EIN, instead of inline; for EIN 5
            // the output is #5, and that instance has to be written to the file under the same
            // number.
            if (this.OwnerHistory == null) 
                p21File.Write("$");
            else if (this.OwnerHistory.IsDerived)
                p21File.Write("*");
            else 
                p21File.Write( "#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) 
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else 
                this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) 
                p21File.Write("$");
            else if (this.Description.IsDerived)
                p21File.Write("*");
            else 
                this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ApplicableOccurrence == null) 
                p21File.Write("$");
            else if (this.ApplicableOccurrence.IsDerived)
                p21File.Write("*");
            else 
                this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // HasPropertySets and RepresentationMaps go through the generic list helper, typed
            // with their element classes; unlike the scalars they get no $ or * check in this
            // method.
            this.HasPropertySets.WriteToP21<IfcPropertySetDefinition>(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21<IfcRepresentationMap>(p21File);
            p21File.Write(",");
            if (this.Tag == null) 
                p21File.Write("$");
            else if (this.Tag.IsDerived)
                p21File.Write("*");
            else 
                this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ElementType == null) 
                p21File.Write("$");
            else if (this.ElementType.IsDerived)
                p21File.Write("*");
            else 
                this.ElementType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.PredefinedType == null) 
                p21File.Write("$");
            else if (this.PredefinedType.IsDerived)
                p21File.Write("*");
            else 
                this.PredefinedType.WriteToP21(p21File);
            p21File.Write(")");
        }
    } // end IfcAirTerminalType
} // end IFC2X3namespace
