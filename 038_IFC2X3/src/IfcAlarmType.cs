/*
 * Serializes an alarm type into one STEP Part 21 instance record of ten comma-separated values in
 * a fixed order, with the alarm-specific PredefinedType last. Only OwnerHistory is written as a #
 * reference to another instance. The other scalars are written inline or as $ or *, and the two
 * lists go through the generic list helper.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcAlarmType : IfcDistributionControlElementType
    {

        /// <summary>
        /// Tenth and last value of the record; the same null, derived or value test used for the
        /// inherited scalars applies to it.
        /// </summary>
        [ImmediateAttribute]
        public IfcAlarmTypeEnum PredefinedType;

        public IfcAlarmType() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // ToUpper on the class name yields IFCALARMTYPE, the keyword a Part 21 reader uses to
            // pick the entity type.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) 
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else 
                this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // A null OwnerHistory gives $, a derived one *, and otherwise #EIN, which has to match
            // the number under which that instance's own record is written.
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
            // This method writes no semicolon or newline after the closing parenthesis.
            p21File.Write(")");
        }
    } // end IfcAlarmType
} // end IFC2X3namespace
