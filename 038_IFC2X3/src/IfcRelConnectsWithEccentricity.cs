/*
 * Holds a structural-member connection that also carries the geometry of its eccentricity, and
 * writes it as a STEP Part 21 entity body. WriteToP21 writes the upper-cased runtime type name,
 * then all eleven attributes in a fixed positional order: first the inherited ones, then this
 * class's own ConnectionConstraint. Commas separate the attributes and a parenthesis closes the
 * list. Each attribute becomes "$" when null, "*" when flagged derived, a "#" reference to another
 * instance's EIN, or an inline value the attribute writes itself.
 */
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRelConnectsWithEccentricity : IfcRelConnectsStructuralMember
    {
        /// <summary>
        /// Attribute 
        /// The connection geometry describing the eccentricity of the connection.
        /// </summary>
        [ImmediateAttribute]
        public IfcConnectionGeometry ConnectionConstraint;
        
        public IfcRelConnectsWithEccentricity()
        {
            
        }    
        /// <summary>
        /// Only the entity body, from the name to the closing parenthesis, is written here; no
        /// instance label or terminator comes from this method. Example: with every attribute null
        /// except ConnectionConstraint at EIN 7, the output is
        /// IFCRELCONNECTSWITHECCENTRICITY($,$,$,$,$,$,$,$,$,$,#7).
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // GetType() reads the runtime type, so a subclass that inherits this method unchanged
            // would print its own name, not this one.
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // Null is tested before IsDerived because reading IsDerived on a null field would
            // throw; the same three-way test repeats for every scalar attribute.
            if (GlobalId == null)
                p21File.Write("$");
            else if (GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is an entity reference, so only its EIN is written; the referenced
            // instance's own attributes are not written here.
            if (OwnerHistory == null)
                p21File.Write("$");
            else if (OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#" + OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if (RelatingStructuralMember == null)
                p21File.Write("$");
            else if (RelatingStructuralMember.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingStructuralMember.EIN);
            p21File.Write(",");
            if (RelatedStructuralConnection == null)
                p21File.Write("$");
            else if (RelatedStructuralConnection.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatedStructuralConnection.EIN);
            p21File.Write(",");
            if (AppliedCondition == null)
                p21File.Write("$");
            else if (AppliedCondition.IsDerived) p21File.Write("*");
            else p21File.Write("#" + AppliedCondition.EIN);
            p21File.Write(",");
            if (AdditionalConditions == null)
                p21File.Write("$");
            else if (AdditionalConditions.IsDerived) p21File.Write("*");
            else p21File.Write("#" + AdditionalConditions.EIN);
            p21File.Write(",");
            // SupportedLength is a value, not an instance, so it writes itself inline rather than
            // as a "#" reference.
            if (SupportedLength == null)
                p21File.Write("$");
            else if (SupportedLength.IsDerived) p21File.Write("*");
            else SupportedLength.WriteToP21(p21File);
            p21File.Write(",");
            if (ConditionCoordinateSystem == null)
                p21File.Write("$");
            else if (ConditionCoordinateSystem.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ConditionCoordinateSystem.EIN);
            p21File.Write(",");
            // ConnectionConstraint, declared in this class, comes last; moving it would shift the
            // position of every attribute after it in the positional list.
            if (ConnectionConstraint == null)
                p21File.Write("$");
            else if (ConnectionConstraint.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ConnectionConstraint.EIN);
            p21File.Write(")");
        }
    }
}
