/*
 * Turns an air terminal box type into a single STEP Part 21 instance record. WriteToP21 writes the
 * upper-cased runtime class name, then all ten explicit attributes in a fixed positional order,
 * inherited ones first and PredefinedType last. The values are joined by commas inside one pair of
 * parentheses.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcAirTerminalBoxType : IfcFlowControllerType
    {

        /// <summary>
        /// Serialized as the tenth and last value of the record; when null it is written as $, so
        /// the record keeps all ten positions.
        /// </summary>
        [ImmediateAttribute]
        public IfcAirTerminalBoxTypeEnum PredefinedType;

        public IfcAirTerminalBoxType() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // GetType() is the runtime type, so this writes IFCAIRTERMINALBOXTYPE here, and a
            // subclass without its own override would write its own name.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Every scalar attribute follows one rule: null becomes $ (unset), IsDerived becomes *
            // (value derived by the schema), and anything else writes its own value inline.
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
            // No null check is made for lists here; the generic list writer alone decides how an
            // absent or empty list appears.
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
    } // end IfcAirTerminalBoxType
} // end IFC2X3namespace
