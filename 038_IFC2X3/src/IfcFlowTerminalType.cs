/*
 * Writes a flow terminal type as one STEP Part 21 record with nine positional values inside
 * parentheses after its keyword, IFCFLOWTERMINALTYPE. IfcAirTerminalType duplicates this sequence
 * and appends PredefinedType, so both methods have to keep the same order for their records to
 * line up.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcFlowTerminalType : IfcDistributionFlowElementType
    {


        public IfcFlowTerminalType() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The null check comes before IsDerived, so a null GlobalId never reaches the property
            // access; the order of the two tests matters.
            if (this.GlobalId == null) 
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else 
                this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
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
            // Worked case: with Name and Description set but ApplicableOccurrence null, the third
            // to fifth values read as Name's text, Description's text, then $.
            if (this.ApplicableOccurrence == null) 
                p21File.Write("$");
            else if (this.ApplicableOccurrence.IsDerived)
                p21File.Write("*");
            else 
                this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            this.HasPropertySets.WriteToP21<IfcPropertySetDefinition>(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21<IfcRepresentationMap>(p21File);
            p21File.Write(",");
            // Tag and ElementType are the eighth and ninth values, each written inline unless null
            // ($) or derived (*).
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
            p21File.Write(")");
        }
    } // end IfcFlowTerminalType
} // end IFC2X3namespace
