/*
 * Serializes a cable carrier segment type into one STEP Part 21 record body of ten attributes.
 * Nine are the ones IfcFlowSegmentType writes, and PredefinedType is added last. Single values are
 * written as "$" when null, "*" when IsDerived, or through their own writer. OwnerHistory is
 * written as "#" plus its EIN. The two lists are written directly.
 */
namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    public class IfcCableCarrierSegmentType : IfcFlowSegmentType {

        #region Attributes
        /// <summary>
        /// Predefined kind of segment, appended after the nine inherited fields.
        /// </summary>
        [ImmediateAttribute()] public IfcCableCarrierSegmentTypeEnum PredefinedType; // IfcCableCarrierSegmentTypeEnum,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcCableCarrierSegmentType() {
        }

        #endregion Constructors

        /// <summary>
        /// All inherited fields are repeated here instead of calling the base method, since that
        /// method writes the closing parenthesis itself.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {   // IfcCableCarrierSegmentType
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (this.OwnerHistory == null) p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ApplicableOccurrence == null) p21File.Write("$"); else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*"); else this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // Both list attributes skip the null and IsDerived checks that are applied to single
            // values.
            this.HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$"); else if (this.Tag.IsDerived) p21File.Write("*"); else this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ElementType == null) p21File.Write("$"); else if (this.ElementType.IsDerived) p21File.Write("*"); else this.ElementType.WriteToP21(p21File);
            p21File.Write(",");
            // Tenth field. With all values null and the lists written as "$", the output is
            // IFCCABLECARRIERSEGMENTTYPE($,$,$,$,$,$,$,$,$,$).
            if (this.PredefinedType == null) p21File.Write("$"); else if (this.PredefinedType.IsDerived) p21File.Write("*"); else this.PredefinedType.WriteToP21(p21File);
            p21File.Write(")");
        }


    }
}
