/*
 * Serialises structural-analysis entities of the IFC2X3 schema as STEP Part 21 instance text. Each
 * class's WriteToP21 override writes the upper-cased runtime type name, then its explicit
 * attributes inside parentheses, comma-separated and in positional order. Every attribute except
 * the two lists of the analysis model goes through the same three-way choice: null writes "$", a
 * value flagged IsDerived writes "*", and otherwise an entity reference writes "#" plus its EIN
 * while any other value writes itself through its own WriteToP21. Fields marked as inverse stay on
 * the objects but are never written. The methods share no state beyond the StreamWriter passed in.
 */
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// A point action's record carries eleven attributes. The seven shared header slots come first,
    /// then the load, the global-or-local flag, the destabilizing flag and the causing reference.
    /// </summary>
    public class IfcStructuralPointAction : IfcStructuralAction
    {
        public IfcStructuralPointAction() : base() { }

        /// <summary>
        /// Writes only the entity body, from the type name to the closing parenthesis; no instance
        /// label, semicolon or line break is written. A reader matches values by position, so
        /// dropping or reordering a line would shift every later value into the wrong attribute
        /// slot.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // GetType is not virtual and returns the runtime type even when called through base. A
            // subclass without its own override would therefore still write its own name. For
            // example, "IfcStructuralPointAction" becomes "IFCSTRUCTURALPOINTACTION".
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            // The null test must come before the IsDerived test, because reading IsDerived on a
            // null attribute would throw. GlobalId is a simple value, so it writes itself inline
            // rather than as a "#" reference.
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            // An entity-valued attribute is written as a reference to another instance, not
            // inline. An OwnerHistory whose EIN is 5 produces "#5", and a null OwnerHistory
            // produces "$".
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            // AppliedLoad is a reference, written as "#" plus EIN like OwnerHistory. GlobalOrLocal
            // and DestabilizingLoad on the next lines are written inline through their own
            // WriteToP21.
            if (this.AppliedLoad == null) { p21File.Write("$"); } else if (this.AppliedLoad.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.AppliedLoad.EIN); }
            p21File.Write(",");
            if (this.GlobalOrLocal == null) { p21File.Write("$"); } else if (this.GlobalOrLocal.IsDerived) { p21File.Write("*"); } else { this.GlobalOrLocal.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.DestabilizingLoad == null) { p21File.Write("$"); } else if (this.DestabilizingLoad.IsDerived) { p21File.Write("*"); } else { this.DestabilizingLoad.WriteToP21(p21File); }
            p21File.Write(",");
            // CausedBy is the last attribute, so it is followed by the closing parenthesis and no
            // comma. With only OwnerHistory set (EIN 5) the record reads
            // "IFCSTRUCTURALPOINTACTION($,#5,$,$,$,$,$,$,$,$,$)".
            if (this.CausedBy == null) { p21File.Write("$"); } else if (this.CausedBy.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.CausedBy.EIN); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// A reaction writes the same first nine attributes as the point action, without
    /// DestabilizingLoad and CausedBy.
    /// </summary>
    public class IfcStructuralReaction : IfcStructuralActivity
    {
        /// <summary>
        /// Marked inverse. Nothing in WriteToP21 writes this list, so its contents do not reach the
        /// output.
        /// </summary>
        [InverseAttribute]
        public System.Collections.Generic.List<IfcStructuralAction> Causes;

        public IfcStructuralReaction() : base() { }

        /// <summary>
        /// Writes nine attributes, ending at GlobalOrLocal. The order of these nine lines is the
        /// positional layout a reader expects.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            if (this.AppliedLoad == null) { p21File.Write("$"); } else if (this.AppliedLoad.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.AppliedLoad.EIN); }
            p21File.Write(",");
            // GlobalOrLocal is the final attribute here, so the closing parenthesis comes next
            // instead of a comma.
            if (this.GlobalOrLocal == null) { p21File.Write("$"); } else if (this.GlobalOrLocal.IsDerived) { p21File.Write("*"); } else { this.GlobalOrLocal.WriteToP21(p21File); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// The analysis model has no placement or representation slots. After the five shared header
    /// attributes it writes its predefined type, its plane orientation and two group lists, nine
    /// attributes in all.
    /// </summary>
    public class IfcStructuralAnalysisModel : IfcSystem
    {
        /// <summary>
        /// Written inline in the sixth position, going through the same null and IsDerived checks
        /// as the other single-valued attributes.
        /// </summary>
        [ImmediateAttribute]
        public IfcAnalysisModelTypeEnum PredefinedType;
        /// <summary>
        /// Entity-valued, so it is written as a "#" reference in the seventh position.
        /// </summary>
        [ImmediateAttribute]
        public IfcAxis2Placement3D OrientationOf2DPlane;
        /// <summary>
        /// Both this list and HasResults are written directly through the list's own WriteToP21,
        /// not through the null and IsDerived checks used for the other attributes.
        /// </summary>
        [ImmediateAttribute]
        public System.Collections.Generic.List<IfcStructuralLoadGroup> LoadedBy;
        [ImmediateAttribute]
        public System.Collections.Generic.List<IfcStructuralResultGroup> HasResults;

        public IfcStructuralAnalysisModel() : base() { }

        /// <summary>
        /// Unlike the other writers in this document, this one includes aggregate attributes. It
        /// emits the predefined type and plane orientation before the two lists.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            // Tested against null and IsDerived in the same way as the reference-valued
            // attributes, but written inline.
            if (this.PredefinedType == null) { p21File.Write("$"); } else if (this.PredefinedType.IsDerived) { p21File.Write("*"); } else { this.PredefinedType.WriteToP21(p21File); }
            p21File.Write(",");
            // A null orientation writes "$". One with EIN 40 writes "#40".
            if (this.OrientationOf2DPlane == null) { p21File.Write("$"); } else if (this.OrientationOf2DPlane.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OrientationOf2DPlane.EIN); }
            p21File.Write(",");
            // The two lists have no null guard, unlike every other attribute. A list writes itself
            // as a parenthesised aggregate. The list writer writes a null list as "$".
            this.LoadedBy.WriteToP21(p21File);
            // The comma between the two lists keeps HasResults in the ninth slot.
            p21File.Write(",");
            this.HasResults.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
    /// <summary>
    /// Connections write the seven shared header attributes plus AppliedCondition, eight in all.
    /// The three subclasses below write exactly the same eight attributes and differ only in the
    /// type name at the start of the record.
    /// </summary>
    public class IfcStructuralConnection : IfcStructuralItem
    {
        /// <summary>
        /// The only attribute a connection adds to the shared header. It is written as a "#"
        /// reference in the eighth position.
        /// </summary>
        [ImmediateAttribute]
        public IfcBoundaryCondition AppliedCondition;
        /// <summary>
        /// Marked inverse. Like the other inverse lists here, it is kept on the object but never
        /// written by WriteToP21.
        /// </summary>
        [InverseAttribute]
        public System.Collections.Generic.List<IfcRelConnectsStructuralMember> ConnectsStructuralMembers;

        public IfcStructuralConnection() : base() { }

        /// <summary>
        /// Writes eight attributes, ending with AppliedCondition. Because the name comes from
        /// GetType, an instance of a subclass would still get its own upper-cased name here.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            // With AppliedCondition absent and all else null, the record reads
            // "IFCSTRUCTURALCONNECTION($,$,$,$,$,$,$,$)": eight "$" values separated by seven
            // commas.
            if (this.AppliedCondition == null) { p21File.Write("$"); } else if (this.AppliedCondition.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.AppliedCondition.EIN); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// Adds no fields. Its record differs from its parent's only in the type name.
    /// </summary>
    public class IfcStructuralCurveConnection : IfcStructuralConnection
    {
        public IfcStructuralCurveConnection() : base() { }

        /// <summary>
        /// Same eight attributes in the same order as IfcStructuralConnection.WriteToP21, so the
        /// two methods must be kept in step when either changes.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            if (this.AppliedCondition == null) { p21File.Write("$"); } else if (this.AppliedCondition.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.AppliedCondition.EIN); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// Adds no fields. The record name written is "IFCSTRUCTURALPOINTCONNECTION".
    /// </summary>
    public class IfcStructuralPointConnection : IfcStructuralConnection
    {
        public IfcStructuralPointConnection() : base() { }

        /// <summary>
        /// Same attribute sequence as the parent's writer. AppliedCondition is written last as a
        /// "#" reference.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            if (this.AppliedCondition == null) { p21File.Write("$"); } else if (this.AppliedCondition.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.AppliedCondition.EIN); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// Adds no fields. The record name written is "IFCSTRUCTURALSURFACECONNECTION".
    /// </summary>
    public class IfcStructuralSurfaceConnection : IfcStructuralConnection
    {
        public IfcStructuralSurfaceConnection() : base() { }

        /// <summary>
        /// Same eight attributes as the other connection writers. A change to the connection
        /// attribute list needs the same change in all four of these methods.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            if (this.AppliedCondition == null) { p21File.Write("$"); } else if (this.AppliedCondition.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.AppliedCondition.EIN); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// A curve member writes the seven shared header attributes followed by PredefinedType, eight
    /// in all.
    /// </summary>
    public class IfcStructuralCurveMember : IfcStructuralMember
    {
        /// <summary>
        /// Written inline in the eighth and last position, after Representation.
        /// </summary>
        [ImmediateAttribute]
        public IfcStructuralCurveTypeEnum PredefinedType;

        public IfcStructuralCurveMember() : base() { }

        /// <summary>
        /// Writes eight attributes. PredefinedType follows Representation directly, because the
        /// member base writer stops at Representation.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            // A null PredefinedType writes "$", and a derived one writes "*". Any other value
            // writes itself through its own WriteToP21, followed by the closing parenthesis.
            if (this.PredefinedType == null) { p21File.Write("$"); } else if (this.PredefinedType.IsDerived) { p21File.Write("*"); } else { this.PredefinedType.WriteToP21(p21File); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// Adds no fields. Its record has the same eight attributes as a curve member and differs only
    /// in its type name.
    /// </summary>
    public class IfcStructuralCurveMemberVarying : IfcStructuralCurveMember
    {
        public IfcStructuralCurveMemberVarying() : base() { }

        /// <summary>
        /// Matches IfcStructuralCurveMember.WriteToP21 attribute for attribute. Keep the two in
        /// step when either changes.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // Writes "IFCSTRUCTURALCURVEMEMBERVARYING" for instances of this class.
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            p21File.Write(",");
            if (this.PredefinedType == null) { p21File.Write("$"); } else if (this.PredefinedType.IsDerived) { p21File.Write("*"); } else { this.PredefinedType.WriteToP21(p21File); }
            p21File.Write(")");
        }
    }
    /// <summary>
    /// The member base writes only the seven shared header attributes. Its two inverse lists are
    /// not written.
    /// </summary>
    public class IfcStructuralMember : IfcStructuralItem
    {
        /// <summary>
        /// Marked inverse. It is not part of the written record.
        /// </summary>
        [InverseAttribute]
        public System.Collections.Generic.List<IfcRelConnectsStructuralElement> ReferencesElement;
        /// <summary>
        /// Marked inverse. Like ReferencesElement, it is left out of the output.
        /// </summary>
        [InverseAttribute]
        public System.Collections.Generic.List<IfcRelConnectsStructuralMember> ConnectedBy;

        public IfcStructuralMember() : base() { }
        /// <summary>
        /// Writes seven attributes, ending at Representation. Subclasses that add attributes write
        /// the full sequence themselves, as the curve member does, rather than extending this
        /// output.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(base.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) { p21File.Write("$"); } else if (this.GlobalId.IsDerived) { p21File.Write("*"); } else { this.GlobalId.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.OwnerHistory == null) { p21File.Write("$"); } else if (this.OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.OwnerHistory.EIN); }
            p21File.Write(",");
            if (this.Name == null) { p21File.Write("$"); } else if (this.Name.IsDerived) { p21File.Write("*"); } else { this.Name.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.Description == null) { p21File.Write("$"); } else if (this.Description.IsDerived) { p21File.Write("*"); } else { this.Description.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectType == null) { p21File.Write("$"); } else if (this.ObjectType.IsDerived) { p21File.Write("*"); } else { this.ObjectType.WriteToP21(p21File); }
            p21File.Write(",");
            if (this.ObjectPlacement == null) { p21File.Write("$"); } else if (this.ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.ObjectPlacement.EIN); }
            p21File.Write(",");
            if (this.Representation == null) { p21File.Write("$"); } else if (this.Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#"); p21File.Write(this.Representation.EIN); }
            // Representation is the last attribute for a plain member, so the parenthesis closes
            // here. An all-null member writes "IFCSTRUCTURALMEMBER($,$,$,$,$,$,$)".
            p21File.Write(")");
        }
    }
}
