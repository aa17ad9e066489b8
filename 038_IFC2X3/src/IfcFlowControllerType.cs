/*
 * Writes a flow controller type as a STEP Part 21 instance record: the upper-cased runtime class
 * name, then nine comma-separated values in a fixed order, all inside one pair of parentheses.
 * IfcAirTerminalBoxType reproduces this sequence and adds PredefinedType at the end. A change to
 * the order here has to be mirrored there to keep the two records consistent.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcFlowControllerType : IfcDistributionFlowElementType
    {


        public IfcFlowControllerType() { }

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
            // With an OwnerHistory whose EIN is 3 this writes #3; the number refers to another
            // record, so that instance must carry the same EIN when the file is written.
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
            // The sixth and seventh values are lists, written by the generic helper typed with
            // their element classes.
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
            // This closes the record after ElementType, the ninth value, with nothing further
            // written.
            p21File.Write(")");
        }
    } // end IfcFlowControllerType
} // end IFC2X3namespace
