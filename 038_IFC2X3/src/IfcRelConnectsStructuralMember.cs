/*
 * Writes the connection between a structural member and a structural connection as a Part 21
 * record with ten attributes: the four root attributes, then six of its own. Five of the six are
 * entity references written as #EIN, while SupportedLength is a measure value that writes itself
 * inline.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelConnectsStructuralMember : IfcRelConnects
    {
    
        public IfcRelConnectsStructuralMember() : base() { }
    
        [ImmediateAttribute] 
        public IfcStructuralMember RelatingStructuralMember;
        [ImmediateAttribute] 
        public IfcStructuralConnection RelatedStructuralConnection;
        [ImmediateAttribute] 
        public IfcBoundaryCondition AppliedCondition;
        [ImmediateAttribute] 
        public IfcStructuralConnectionCondition AdditionalConditions;
        /// <summary>
        /// SupportedLength is a measure value rather than an entity, so it has no EIN and is
        /// written directly into the record.
        /// </summary>
        [ImmediateAttribute] 
        public IfcLengthMeasure SupportedLength;
        [ImmediateAttribute] 
        public IfcAxis2Placement3D ConditionCoordinateSystem;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            // Ten values follow the type name, separated by nine commas; adding or removing a
            // block must keep this count equal to the entity's attribute list.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write(@"(");
            if(this.GlobalId == null) p21File.Write(@"$");
            else if(this.GlobalId.IsDerived) p21File.Write(@"*"); 
            else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if(this.OwnerHistory == null) p21File.Write(@"$");
            else if(this.OwnerHistory.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if(this.Name == null) p21File.Write(@"$");
            else if(this.Name.IsDerived) p21File.Write(@"*"); 
            else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if(this.Description == null) p21File.Write(@"$");
            else if(this.Description.IsDerived) p21File.Write(@"*"); 
            else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if(this.RelatingStructuralMember == null) p21File.Write(@"$");
            else if(this.RelatingStructuralMember.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingStructuralMember.EIN);
            p21File.Write(",");
            if(this.RelatedStructuralConnection == null) p21File.Write(@"$");
            else if(this.RelatedStructuralConnection.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatedStructuralConnection.EIN);
            p21File.Write(",");
            // AppliedCondition and AdditionalConditions fill separate positions, so leaving one
            // null writes $ only in its own slot.
            if(this.AppliedCondition == null) p21File.Write(@"$");
            else if(this.AppliedCondition.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.AppliedCondition.EIN);
            p21File.Write(",");
            if(this.AdditionalConditions == null) p21File.Write(@"$");
            else if(this.AdditionalConditions.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.AdditionalConditions.EIN);
            p21File.Write(",");
            // A set SupportedLength is written by its own WriteToP21, so the number appears in the
            // record itself instead of as a reference to another record.
            if(this.SupportedLength == null) p21File.Write(@"$");
            else if(this.SupportedLength.IsDerived) p21File.Write(@"*"); 
            else this.SupportedLength.WriteToP21(p21File);
            p21File.Write(",");
            // For example, member EIN 8, connection EIN 9, no conditions, no length and a
            // placement at EIN 30 give the tail ,#8,#9,$,$,$,#30).
            if(this.ConditionCoordinateSystem == null) p21File.Write(@"$");
            else if(this.ConditionCoordinateSystem.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.ConditionCoordinateSystem.EIN);
            p21File.Write(")");
        }
    }
}
