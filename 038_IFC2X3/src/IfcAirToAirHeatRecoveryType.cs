/*
 * Produces the STEP Part 21 record for an air-to-air heat recovery type. WriteToP21 emits the
 * entity keyword, then the nine attributes also written by IfcEnergyConversionDeviceType, then
 * PredefinedType, separated by commas, and closes the parenthesis. It writes only to the stream it
 * is given and returns nothing.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcAirToAirHeatRecoveryType : IfcEnergyConversionDeviceType
    {

        /// <summary>
        /// Appended as the tenth value after the nine inherited ones; a null value emits $.
        /// </summary>
        [ImmediateAttribute]
        public IfcAirToAirHeatRecoveryTypeEnum PredefinedType;

        public IfcAirToAirHeatRecoveryType() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // With every scalar null, the output is
            // IFCAIRTOAIRHEATRECOVERYTYPE($,$,$,$,$,L1,L2,$,$,$), where L1 and L2 are whatever the
            // list writer emits for the two lists.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // GlobalId is written inline through its own WriteToP21, not as a # reference, so its
            // exact text comes from that type.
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
            // The closing parenthesis ends the record; this method writes no semicolon or line
            // break after it.
            p21File.Write(")");
        }
    } // end IfcAirToAirHeatRecoveryType
} // end IFC2X3namespace
