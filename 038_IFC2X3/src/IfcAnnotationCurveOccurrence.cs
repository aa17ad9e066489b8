/*
 * Writes an annotation curve occurrence as a three-value STEP Part 21 record: Item as a #
 * reference by EIN, then Styles through the generic list helper, then Name inline. Each scalar
 * falls back to $ when null or * when derived.
 */
namespace IFC2X3
{
    using EbInstanceModel;

    // ENTITY
    public class IfcAnnotationCurveOccurrence : IfcAnnotationOccurrence
    {


        public IfcAnnotationCurveOccurrence() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Item == null) 
                p21File.Write("$");
            else if (this.Item.IsDerived)
                p21File.Write("*");
            else 
                p21File.Write( "#" + this.Item.EIN);
            p21File.Write(",");
            // Styles gets no null or derived check here.
            this.Styles.WriteToP21<IfcPresentationStyleAssignment>(p21File);
            p21File.Write(",");
            if (this.Name == null) 
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else 
                this.Name.WriteToP21(p21File);
            p21File.Write(")");
        }
    } // end IfcAnnotationCurveOccurrence
} // end IFC2X3namespace
