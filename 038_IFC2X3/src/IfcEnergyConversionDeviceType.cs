/*
 * Serializes an energy conversion device type as one STEP Part 21 record of nine positional
 * values; IfcAirToAirHeatRecoveryType repeats these nine and appends PredefinedType. Scalars take
 * $ when null, * when IsDerived, and otherwise their own text. OwnerHistory is written as a #
 * reference, and the two lists go through the generic helper.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcEnergyConversionDeviceType : IfcDistributionFlowElementType
    {


        public IfcEnergyConversionDeviceType() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // GetType() is evaluated at run time, so a subclass that did not override this method
            // would get its own keyword with only these nine values.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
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
            // ApplicableOccurrence is written inline by its own WriteToP21; a null value keeps its
            // fifth position as $.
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
            // ElementType is the ninth and final value here; the record closes right after it.
            if (this.ElementType == null) 
                p21File.Write("$");
            else if (this.ElementType.IsDerived)
                p21File.Write("*");
            else 
                this.ElementType.WriteToP21(p21File);
            p21File.Write(")");
        }
    } // end IfcEnergyConversionDeviceType
} // end IFC2X3namespace
