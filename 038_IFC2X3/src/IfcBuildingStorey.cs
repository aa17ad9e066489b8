/*
 * Serializes a building storey into one STEP Part 21 record body: the upper-cased type name, then
 * ten comma-separated attributes in parentheses, in a fixed order. A null attribute is written as
 * "$" and one flagged IsDerived as "*". An entity reference is written as "#" plus the referenced
 * instance's EIN. Any other value writes itself through its own WriteToP21.
 */
namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    public class IfcBuildingStorey : IfcSpatialStructureElement {

        #region Attributes
        /// <summary>
        /// Storey elevation, the only attribute this class adds; it is always written as the tenth
        /// and last field.
        /// </summary>
        [ImmediateAttribute()] public IfcLengthMeasure Elevation; // IfcLengthMeasure,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcBuildingStorey() {
        }

        #endregion Constructors

        /// <summary>
        /// Writes no instance-number prefix and no trailing semicolon or newline. With every
        /// attribute null, the output is IFCBUILDINGSTOREY($,$,$,$,$,$,$,$,$,$).
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {        // IfcBuildingStorey
            // The runtime type name is used, so a subclass that does not override this method
            // would emit its own name with this attribute list.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory, ObjectPlacement and Representation are other instances, so only their
            // EIN is written as a reference, never their contents.
            if (this.OwnerHistory == null) p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ObjectType == null) p21File.Write("$"); else if (this.ObjectType.IsDerived) p21File.Write("*"); else this.ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ObjectPlacement == null) p21File.Write("$"); else if (this.ObjectPlacement.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.ObjectPlacement.EIN);
            p21File.Write(",");
            if (this.Representation == null) p21File.Write("$"); else if (this.Representation.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.Representation.EIN);
            p21File.Write(",");
            if (this.LongName == null) p21File.Write("$"); else if (this.LongName.IsDerived) p21File.Write("*"); else this.LongName.WriteToP21(p21File);
            p21File.Write(",");
            if (this.CompositionType == null) p21File.Write("$"); else if (this.CompositionType.IsDerived) p21File.Write("*"); else this.CompositionType.WriteToP21(p21File);
            p21File.Write(",");
            // Fields are positional, so dropping or reordering any write shifts every later value.
            if (this.Elevation == null) p21File.Write("$"); else if (this.Elevation.IsDerived) p21File.Write("*"); else this.Elevation.WriteToP21(p21File);
            p21File.Write(")");
        }


    }
}
