namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    /// <summary>
    /// Serializes a slab type into one STEP Part 21 record body of ten attributes. Nine are the
    /// fields IfcElementType writes, and PredefinedType is appended last. A null value is written
    /// as "$" and one flagged IsDerived as "*". OwnerHistory is written as "#" plus its EIN, and
    /// the two list attributes write themselves.
    /// </summary>
    public class IfcSlabType : IfcBuildingElementType {

        #region Attributes
        /// <summary>
        /// Predefined slab kind, the only attribute this class adds.
        /// </summary>
        [ImmediateAttribute()] public IfcSlabTypeEnum PredefinedType; // IfcSlabTypeEnum,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcSlabType() {
        }

        #endregion Constructors

        /// <summary>
        /// Every inherited field is rewritten here, because the base writer closes the parenthesis
        /// after nine fields.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {           // IfcSlabType
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // Another instance, referenced only by EIN.
            if (this.OwnerHistory == null) p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ApplicableOccurrence == null) p21File.Write("$"); else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*"); else this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // These list writes skip the "$" and "*" checks applied to single values.
            this.HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$"); else if (this.Tag.IsDerived) p21File.Write("*"); else this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ElementType == null) p21File.Write("$"); else if (this.ElementType.IsDerived) p21File.Write("*"); else this.ElementType.WriteToP21(p21File);
            p21File.Write(",");
            // Tenth field. With everything null and the lists written as "$", the output is
            // IFCSLABTYPE($,$,$,$,$,$,$,$,$,$).
            if (this.PredefinedType == null) p21File.Write("$"); else if (this.PredefinedType.IsDerived) p21File.Write("*"); else this.PredefinedType.WriteToP21(p21File);
            p21File.Write(")");
        }


    }
}
